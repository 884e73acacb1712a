/*
 * Plain data classes describe a finite element model: nodes, elements, frame, shell and solid
 * sections, materials, node and element sets, constraints, ties and friction pairs, dampers and
 * time steps, all gathered in AModel. Nearly every member is a public field with an inline
 * default, so callers fill objects in directly and no constructor enforces consistency. Sets,
 * constraints and sections keep their member numbers in SortedList<int, int>, which holds keys in
 * ascending order. The only logic is ANode.IsEqual, a coordinate comparison with a tolerance, and
 * AFrameSection.ToSecNameVector, which builds a name string.
 */
using System;
using System.Collections.Generic;
using Utils;

namespace Model
{
    /// <summary>
    /// A named group of numbers tied to one part; type starts as ELEMENT, so a set is an element
    /// set unless a caller changes it to NODE.
    /// </summary>
    public class ASet
    {
        public String Name = "";
        public MSetType type = MSetType.ELEMENT;
        public String PartName = "";
        /// <summary>
        /// Keys stay in ascending order; Add with a key already present throws ArgumentException,
        /// while the indexer overwrites the existing entry.
        /// </summary>
        public SortedList<int, int> Nums = new SortedList<int, int>();
    }
    public enum MSetType
    {
        NODE,
        ELEMENT
    }
    /// <summary>
    /// Base for material records; Type starts at -1 and Number at 0 until assigned, and MassDensity
    /// is shared by both subclasses below.
    /// </summary>
    public class AMaterial
    {
        public String Name = "";
        public int Number;
        public int Type = -1;
        public double MassDensity;
        public bool bOut;
    }
    /// <summary>
    /// Extends AMaterial with the elastic, thermal and cohesion constants described by the field
    /// comments.
    /// </summary>
    public class AElastic : AMaterial
    {
        //杨氏量
        public double e;
        //泊松比
        public double u;
        //热胀系数
        public double a;
        //T0
        public double t;
        //内聚力c
        public double c;
    }
    /// <summary>
    /// Extends AMaterial with soil stiffness and strength constants; it shares no fields with
    /// AElastic apart from those of the base class.
    /// </summary>
    public class ASoil : AMaterial
    {
        //杨氏量
        public double e;
        //泊松比
        public double u;
        //剪胀角
        public double fangle;
        //内摩擦角
        public double angle;
        //类黏聚力
        public double cohesivestrength;
    }
    /// <summary>
    /// Same shape as ASet without a node or element type, so nothing here says whether Nums holds
    /// node or element numbers.
    /// </summary>
    public class AConstraint
    {
        public String Name = "";
        public String PartName = "";
        public SortedList<int, int> Nums = new SortedList<int, int>();
    }
    /// <summary>
    /// Pairs a main and a slave solid, each given by part name, number and surface number, under a
    /// single friction surface number.
    /// </summary>
    public class FrictionSur
    {
        public String MainSolidPart = "";
        public int MainSolidNum;
        public String SlaveSolidPart = "";
        public int SlaveSolidNum;
        public int MainSolidSurNum;
        public int SlaveSolidSurNum;
        public int FriSurNum;
    }
    
    /// <summary>
    /// Holds a main side and up to two slave sides, each as a part name, surface number and list of
    /// numbers; the lists start empty rather than null, so callers can Add without checks.
    /// </summary>
    public class TieFri
    {
        public string name;
        public int num;
        public string MainPart = "";
        public int MainSurNum;
        public List<int> MainSoilNums = new List<int>();
        public string SlavePart = "";
        public int SlaveSurNum;
        public List<int> SlaveSoilNums = new List<int>();
        public int SlaveSurNum2;
        public string SlavePart2 = "";
        public List<int> SlaveSoilNums2 = new List<int>();
    }
    /// <summary>
    /// Shell section tied to a material by name and to a part by name; Thickness and Bending change
    /// meaning with element kind as the field comments say.
    /// </summary>
    public class AShellSection
    {
        public int SecNum;
        public String MaterialName = "";
        public String Name = "";
        public String PartName = "";
        //对于壳单元1是厚度，对于梁单元是中间的横坐标
        //线性壳单元积分点越多，计算时间越长
        public double Thickness;
        //对于壳单元2是高斯积分点，截面的切向积分点，对于梁单元是正方向的横坐标
        public double Bending;
        public SortedList<int, int> ElemNums = new SortedList<int, int>();
    }

    /// <summary>
    /// Root container for one model: geometry parameters, material maps, node and element lists,
    /// sets, dampers, ties and steps. Every collection starts empty, but MassMat and TendenMat stay
    /// null until assigned.
    /// </summary>
    public class AModel
    {
        public double MassDia;
        public double MassHei;
        public double MassDen;
        public String TowerMat = "";
        public int TowerSecNum;
        public List<double> TowerHei = new List<double>();
        public List<double> TowerDiaOutUp = new List<double>();
        public List<double> TowerDiaInUp = new List<double>();
        public List<double> TowerDiaOutDown = new List<double>();
        public List<double> TowerDiaInDown = new List<double>();
        public double FlangeDia;
        public double FlangeHei;
        public String FlangeMat = "";
        public double TranSecThick;
        public double TranSecDiaUp;
        public double TranSecDiaDown;
        public double TranSecCirR;
        public String TranSecMat = "";
        public double PrestressDia;
        public int PrestressNum;
        public double PrestressDen;
        public double PrestressT;
        public double PrestressE;
        public double PrestressU;
        public double PrestressC;
        public double MainBeamW;
        public double MainBeamH;
        public double SecBeamW;
        public double SecBeamH;
        public double InnerBeamW;
        public double InnerBeamH;
        public double TopCapThick;
        public double TopCapH;
        public double TongQunDia;
        public double TongQunH;
        public double TongQunThick;
        public double Elevation;
        public double TQMaishen;
        public List<double> SoilHei = new List<double>();
        public double SoilRadius;
        public List<ASoil> Soils = new List<ASoil>();
        public bool IsDamer;
        public bool IsGujieDown;
        public double FriCoeff;
        //质量阻尼
        public double dampA;
        //刚度阻尼
        public double dampB;

        public double MassCon = 2300.0;
        public double MassSteel = 7800.0;
        public AElastic MassMat;
        public AElastic TendenMat;
        public List<ANode> Nodes = new List<ANode>();
        public List<AElement> Elements = new List<AElement>();
        public List<AElement> SolidElements = new List<AElement>();
        public List<ASolidSection> SolidSections = new List<ASolidSection>();
        public ASet EQSet = new ASet();
        public ASet BCSet = new ASet();
        public ASet PDSet = new ASet();
        public ASet BarSet = new ASet();
        public List<ADamper> Dampers = new List<ADamper>();
        /// <summary>
        /// Kept separate from Dampers, so a damper may appear in either list or both.
        /// </summary>
        public List<ADamper> DampersOut = new List<ADamper>();
        public List<TieFri> TIES = new List<TieFri>();
        public List<TieFri> FRIS = new List<TieFri>();
        public bool IsStatic;
        public double SolidFricCoeff;

        public List<String> PartNameS = new List<string>();

        public List<String> ConMatOut = new List<String>();
        public List<String> SteelMatOut = new List<String>();

        /// <summary>
        /// Keyed by material name with the default case-sensitive comparer; Add on a repeated name
        /// throws, while indexer assignment replaces the entry.
        /// </summary>
        public Dictionary<String, AElastic> m_dictConMat = new Dictionary<String, AElastic>();
        public Dictionary<String, AElastic> m_dictSteelMat = new Dictionary<string, AElastic>();

        public List<AElement> ShellElements = new List<AElement>();
        public List<AFrameSection> FrameSections = new List<AFrameSection>();
        public List<AShellSection> ShellSections = new List<AShellSection>();
        public List<ASet> Sets = new List<ASet>();
        public List<AConstraint> Constraints = new List<AConstraint>();
        public List<String> QuakeQaveInps = new List<String>();
        public List<FrictionSur> Frics = new List<FrictionSur>();
        /// <summary>
        /// Starts true, so time history runs count as implicit unless a caller clears it.
        /// </summary>
        public bool TimeHistoryImplicit = true;
        public List<EarthQuakeStep> Steps = new List<EarthQuakeStep>();
        /// <summary>
        /// Starts at -1 rather than 0, so a value that was never assigned can be told apart from a
        /// computed one.
        /// </summary>
        public double ModelFreq = -1;
    }

    /// <summary>
    /// One time step with a name, a period and an increment; AModel.Steps keeps the steps in
    /// insertion order.
    /// </summary>
    public class EarthQuakeStep
    {
        public string StepName = "";
        public double Period;
        public double increment;
    }


    public class ANode
    {
        public int Number;
        public double x;
        public double y;
        public double z;
        public bool OutPut;
        public List<String> PartNames = new List<String>();

        /// <summary>
        /// Compares only x, y and z, each within an absolute 1e-6, and ignores Number, OutPut and
        /// PartNames. A node at (0,0,0) matches one at (5e-7,0,0) but not one at (2e-6,0,0). The
        /// test is not transitive: 0 matches 8e-7 and 8e-7 matches 1.6e-6, yet 0 does not match
        /// 1.6e-6. A null argument throws NullReferenceException.
        /// </summary>
        public bool IsEqual(ANode point)
        {
            return Math.Abs(x - point.x) < 1e-6 && Math.Abs(y - point.y) < 1e-6 && Math.Abs(z - point.z) < 1e-6;
        }
    }

    public class AFrameSection
    {
        public AFrameSection()
        {
        }

        public String Name = "";
        public String PartName = "";
        public String MaterialName = "";
        public int MaterialType = -1;

        public int SecType = -1;
        public int SecNum;
        public SortedList<int, int> ElemNums = new SortedList<int, int>();
        public Vector3d vecLocalX;
        public double poisson;

        private double angle;

        /// <summary>
        /// Joins Name and SecNum with an underscore, so Name "S" with SecNum 3 gives "S_3"; two
        /// sections differing only in SecNum get different strings.
        /// </summary>
        public String ToSecNameVector()
        {
            return Name + "_" + SecNum.ToString();
        }
    }

    /// <summary>
    /// Shape subclasses only add dimension fields; their empty constructors leave SecType at -1, so
    /// callers must set it to the matching eSecType value.
    /// </summary>
    public class AFrameSectionRect : AFrameSection
    {
        public AFrameSectionRect()
        {
        }

        public double Width;
        public double Height;
    }
    public class AFrameSectionPipe : AFrameSection
    {
        public AFrameSectionPipe()
        {
        }
        public double Radius;
        public double Thickness;
    }
    public class AFrameSectionCircle : AFrameSection
    {
        public AFrameSectionCircle()
        {
        }
        public double Radius;
    }

    //工字钢
    public class AFrameSectionI : AFrameSection
    {
        public AFrameSectionI()
        {
        }
        public double l;
        public double h;
        public double b1;
        public double b2;
        public double t1;
        public double t2;
        public double t3;
    }
    //L钢
    public class AFrameSectionL : AFrameSection
    {
        public AFrameSectionL()
        {
        }
        public double Radius;
        public double a;
        public double b;
        public double t1;
        public double t2;
    }

    //矩形
    public class AFrameSectionBox : AFrameSection
    {
        public AFrameSectionBox()
        {
        }
        public double Width;
        public double Height;
        public double t1;
        public double t2;
        public double t3;
        public double t4;
    }

    //截面类型
    public enum eSecType
    {
        /// <summary>
        /// Numbering starts at 1, so SecType's default of -1 matches no member.
        /// </summary>
        Box = 1,
        Rect = 2,
        Circle = 3,
        Angle = 4,
        I=5,
        Pipe=6
    }

    //单元类型
    public enum eElemType
    {
        /// <summary>
        /// Starts at 1, so an AElement whose ElemType is never set holds 0, which matches no
        /// member.
        /// </summary>
        Frame = 1,
        Shell = 2,
        Solid = 3
    }

    /// <summary>
    /// One element by number and kind; NodeNums holds node numbers in list order, and material and
    /// section are linked only by name strings.
    /// </summary>
    public class AElement
    {
        public int ElemNum;
        public eElemType ElemType;
        public List<int> NodeNums = new List<int>(); //节点编号
        public String PartName = "";
        public String EleMaterName = "";
        public String EleSecName = "";
    }

    /// <summary>
    /// 阻尼器
    /// 阻尼器分为两类，一类非两点阻尼器，一类为两点阻尼器（基础隔震）
    /// 非两点，沿x，y，z方向设弹簧，阻尼器的方向，一个点x方向(1,0,0)，一个点x，y方向(1,1,0)，一个点x，y，z方向(1,1,1)
    /// 两点，阻尼器公式里有连接点的相对位置，所以veclocalx也为东西方向，vecLocalY也为南北方向
    /// </summary>
    public class ADamper
    {
        /// <summary>
        /// False by default, which selects the one-point damper layout described in the summary
        /// above.
        /// </summary>
        public bool IsTwoPoint;
        public int DirNum = 1;
        public string EleName = "";
        public string PartName = "";
        //一共几个点，个数为这个数组第二个数乘以第三个数
        public List<int> NodeNums = new List<int>();
        /// <summary>
        /// springs and dashpots are separate lists, and nothing here ties their length to NodeNums
        /// or DirNums.
        /// </summary>
        public List<double> springs = new List<double>();
        public List<double> dashpots = new List<double>();
        //两点阻尼器属性
        public Vector3d vecLocalX;
        public Vector3d vecLocalY;
        //点是node还是part，非两点的点
        public List<int> DirNums = new List<int>();
    }

    /// <summary>
    /// Solid section linking element numbers to a material by name within one part, in the same
    /// layout as AShellSection without the thickness fields.
    /// </summary>
    public class ASolidSection
    {
        public int SecNum;
        public String MaterialName = "";
        public String Name = "";
        public String PartName = "";
        public SortedList<int, int> ElemNums = new SortedList<int, int>();
    }
}
