/*
 * Builds a small tower model in memory and prints a summary of it. Four nodes on the z axis feed
 * two frame elements that share one pipe section, and the section records which elements use it. A
 * damper and an earthquake step are then added. Counts are printed for the model and for each
 * section, and every pair of nodes is compared to report coincident points.
 */
using System;
using Model;
using Utils;

namespace Example
{
    public class Program
    {
        public static void Main()
        {
            AModel model = new AModel();
            //塔筒节点，第2段底与第1段顶在同一点
            double[] heights = { 0.0, 20.0, 20.0, 40.0 };
            for (int i = 0; i < heights.Length; i++)
            {
                model.Nodes.Add(new ANode { Number = i + 1, x = 0.0, y = 0.0, z = heights[i] });
            }

            AFrameSectionPipe pipe = new AFrameSectionPipe { Name = "Tower", SecNum = 1, Radius = 2.0, Thickness = 0.03, SecType = (int)eSecType.Pipe };
            model.FrameSections.Add(pipe);
            // Stepping by two pairs nodes 1-2 and 3-4. This gives one element from 0 to 20 and one
            // from 20 to 40, which touch only through the coincident nodes 2 and 3.
            for (int i = 0; i < heights.Length; i += 2)
            {
                // Element numbers follow the list count, so they run 1, 2.
                AElement elem = new AElement { ElemNum = model.Elements.Count + 1, ElemType = eElemType.Frame, EleSecName = pipe.ToSecNameVector() };
                elem.NodeNums.Add(i + 1);
                elem.NodeNums.Add(i + 2);
                model.Elements.Add(elem);
                pipe.ElemNums.Add(elem.ElemNum, elem.ElemNum);
            }

            ADamper damper = new ADamper { IsTwoPoint = true, vecLocalX = new Vector3d(1, 0, 0), vecLocalY = new Vector3d(0, 1, 0) };
            damper.NodeNums.Add(1);
            model.Dampers.Add(damper);
            model.Steps.Add(new EarthQuakeStep { StepName = "EQ-X", Period = 20.0, increment = 0.01 });

            Console.WriteLine("Nodes: " + model.Nodes.Count + ", frame elements: " + model.Elements.Count
                + ", dampers: " + model.Dampers.Count + ", steps: " + model.Steps.Count);
            foreach (AFrameSection sec in model.FrameSections)
            {
                Console.WriteLine("Section " + sec.ToSecNameVector() + ": " + sec.ElemNums.Count + " elements");
            }
            for (int i = 0; i < model.Nodes.Count; i++)
            {
                // Starting j at i + 1 checks each pair once, giving six comparisons for four
                // nodes; nodes 2 and 3 are reported.
                for (int j = i + 1; j < model.Nodes.Count; j++)
                {
                    if (model.Nodes[i].IsEqual(model.Nodes[j]))
                    {
                        Console.WriteLine("Nodes " + model.Nodes[i].Number + " and " + model.Nodes[j].Number + " stand at the same point");
                    }
                }
            }
        }
    }
}
