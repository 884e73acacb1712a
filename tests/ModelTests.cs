/*
 * Uses xUnit to check that a model keeps frame elements, solid elements, dampers and steps in
 * their own lists. It also checks that a section name joins name and number, and that node
 * comparison accepts tiny coordinate offsets.
 */
using Model;
using Utils;
using Xunit;

namespace Model.Tests
{
    public class ModelTests
    {
        [Fact]
        public void ModelHoldsTowerParts()
        {
            AModel model = new AModel();
            model.Elements.Add(new AElement { ElemNum = 1, ElemType = eElemType.Frame });
            model.SolidElements.Add(new AElement { ElemNum = 2, ElemType = eElemType.Solid });
            model.Dampers.Add(new ADamper { vecLocalX = new Vector3d(1, 0, 0), vecLocalY = new Vector3d(1, 1, 0) });
            model.Steps.Add(new EarthQuakeStep { StepName = "EQ", Period = 10 });

            Assert.Equal(eElemType.Frame, model.Elements[0].ElemType);
            Assert.Equal(eElemType.Solid, model.SolidElements[0].ElemType);
            Assert.Equal(1, model.Dampers[0].vecLocalY.y);
            Assert.Equal("EQ", model.Steps[0].StepName);
        }

        [Fact]
        public void SectionNameJoinsNameAndNumber()
        {
            AFrameSection sec = new AFrameSectionPipe { Name = "Tower", SecNum = 3 };

            // Name and section number are joined with an underscore, so Tower and 3 give Tower_3.
            Assert.Equal("Tower_3", sec.ToSecNameVector());
        }

        /// <summary>
        /// Offsets of 5e-7 on two axes still count as equal while 1e-3 on one axis does not, so the
        /// comparison tolerance lies between these.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 0, true)]
        [InlineData(5e-7, 0, -5e-7, true)]
        [InlineData(1e-3, 0, 0, false)]
        [InlineData(0, 0, 1e-3, false)]
        public void IsEqualComparesCoordinates(double dx, double dy, double dz, bool expected)
        {
            ANode a = new ANode { x = 3.5, y = -2.0, z = 40.0 };
            ANode b = new ANode { x = 3.5 + dx, y = -2.0 + dy, z = 40.0 + dz };

            Assert.Equal(expected, a.IsEqual(b));
        }
    }
}
