/*
 * Loads spectral analysis areas from an XML file and derives band features for them from a
 * spectral reflectance curve. GetAreas scans Area elements into Area objects, each holding an
 * integer type and a comma-separated wavelength string, and the constructors and Read store that
 * list in the areas field. GetCharacteristics walks the list and, for each area, combines a
 * continuum ratio at one point with continuum-removed values across the band into three named
 * Characteristic entries. Only the constructors that take a curve set the curve field, so
 * computing features needs one of them.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace JALRATO
{
    /// <summary>
    /// 分析区域类
    /// </summary>
    public class Areas
    {
        /// <summary>
        /// 光谱反射曲线
        /// </summary>
        private SpectralReflectanceCurve curve;
        /// <summary>
        /// 分析区域集
        /// </summary>
        private List<Area> areas;

        /// <summary>
        /// 构造函数,通过读取缺省分析区域xml文件来构造分析区域
        /// </summary>
        public Areas()
        {
            // Leaves curve null, so this instance can list areas, but GetCharacteristics throws
            // once any area is present because Ratio calls Find on the null curve.
            Read();
        }

        /// <summary>
        /// 构造函数,初始化光谱反射曲线,通过读取缺省分析区域xml文件来构造分析区域
        /// </summary>
        /// <param name="curve">光谱反射曲线</param>
        public Areas(SpectralReflectanceCurve curve)
        {
            this.curve = curve;
            Read();
        }

        /// <summary>
        /// 构造函数,初始化光谱反射曲线,通过读取用户指定的分析区域xml文件来构造分析区域
        /// </summary>
        /// <param name="curve">光谱反射曲线</param>
        /// <param name="path">分析区域xml文件路径</param>
        public Areas(SpectralReflectanceCurve curve,string path)
        {
            this.curve = curve;
            Read(path);
        }

        /// <summary>
        /// 分析区域列表属性
        /// </summary>
        public List<Area> AreasList
        {
            get { return this.areas; }
            // Whatever list is assigned here is what later GetCharacteristics calls iterate.
            set { this.areas = value; }
        }
        /// <summary>
        /// 分析区域特征列表
        /// </summary>
        public List<Characteristic> AreaCharacteristics
        {
            // Recomputed from the curve on every read; nothing is cached.
            get { return GetCharacteristics(); }
        }

        /// <summary>
        /// 通过读取缺省分析区域xml文件来构造分析区域
        /// </summary>
        public void Read()
        {
            this.areas = GetAreas();
        }

        /// <summary>
        /// 通过读取用户指定的分析区域xml文件来构造分析区域
        /// </summary>
        /// <param name="path">分析区域xml文件路径</param>
        public void Read(string path)
        {
            areas = GetAreas(path);
        }

        /// <summary>
        /// 获取缺省分析区域集
        /// </summary>
        /// <returns></returns>
        public static List<Area> GetAreas()
        {
            return GetAreas(XMLFileConstants.Area);
        }

        /// <summary>
        /// 获取用户指定分析区域集
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static List<Area> GetAreas(string path)
        {
            List<Area> result = new List<Area>();

            XmlTextReader textReader = new XmlTextReader(path);
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            textReader.XmlResolver = null;
            try
            {
                // Moves to each Area element in turn, anywhere in the file. Elements without
                // attributes are passed over.
                while (textReader.ReadToFollowing("Area"))
                {
                    if (textReader.HasAttributes)
                    {
                        // Type and Parameter must both be present. A non-numeric Type throws
                        // FormatException, and the reader is still closed.
                        Area a = new Area(int.Parse(textReader.GetAttribute("Type")),
                            textReader.GetAttribute("Parameter"));
                        result.Add(a);
                        textReader.MoveToElement();
                    }
                }
            }
            finally
            {
                textReader.Close();
            }

            return result;
        }

        /// <summary>
        /// 获取分析区域特征集合
        /// </summary>
        /// <returns></returns>
        public List<Characteristic> GetCharacteristics()
        {
            List<Characteristic> result = new List<Characteristic>();
            // Features are appended area by area, three per area, in list order; an empty list
            // yields an empty result.
            foreach (Area a in this.areas)
            {
                result.AddRange(GetCharacteristics(a));
            }
            return result;
        }

        /// <summary>
        /// 获取分析区域特征集合
        /// </summary>
        /// <returns></returns>
        private List<Characteristic> GetCharacteristics(Area a)
        {
            List<Characteristic> result = new List<Characteristic>();

            // Ratio compares the continuum with the reflectance at a single point, while Integral
            // makes the same comparison at every node between the first and third configured
            // wavelengths.
            double ratio = this.Ratio(curve, a);
            double[] integrals = this.Integral(curve, a);

            double depth = 0;
            double area = 0;
            double nd = 0;

            // Area.Type turns TypeInt 0 into WaveTrough and any other value into WaveCrest, so
            // that integer picks the branch.
            switch (a.Type)
            {
                case Waveform.WaveCrest:
                    // Ratio is continuum over reflectance, so for a crest it is below 1; continuum
                    // 0.5 at reflectance 0.8 gives ratio 0.625 and height 0.375.
                    depth = 1 - ratio;
                    foreach (double d in integrals)
                    {
                        // Each term is 1 - continuum/reflectance at one node; the first node
                        // contributes exactly 0 because its ratio is 1.
                        area += 1 - d;
                    }
                    // An empty integrals array leaves area at 0, and this double division then
                    // gives infinity or NaN instead of throwing.
                    nd = depth / area;

                    result.Add(new Characteristic(GetTitle("Height", a), curve.CurveName, depth));
                    result.Add(new Characteristic(GetTitle("P_Area", a), curve.CurveName, area));
                    result.Add(new Characteristic(GetTitle("NH", a), curve.CurveName, nd));
                    break;
                case Waveform.WaveTrough:
                    // 1 - 1/ratio equals 1 - reflectance/continuum; with a ratio of 2.5, depth is
                    // 1 - 0.4 = 0.6.
                    depth = 1 - 1 / ratio;
                    foreach (double d in integrals)
                    {
                        // Mirrors the crest sum with the ratio inverted, so each node adds its
                        // relative drop below the continuum.
                        area += 1 - 1 / d;
                    }
                    nd = depth / area;

                    result.Add(new Characteristic(GetTitle("Depth", a), curve.CurveName, depth));
                    result.Add(new Characteristic(GetTitle("Area", a), curve.CurveName, area));
                    result.Add(new Characteristic(GetTitle("ND", a), curve.CurveName, nd));
                    break;
            }

            return result;
        }

        /// <summary>
        /// 计算选定波段与连续统去除的比值
        /// </summary>
        /// <param name="src">光谱反射曲线</param>
        /// <param name="a">分析区域</param>
        /// <returns>选定波段与连续统去除的比值</returns>
        private Double Ratio(SpectralReflectanceCurve src, Area a)
        {
            List<Node> nodes = src.Find(a.Wavelength);

            // Evaluates the straight line from nodes[0] to nodes[2] at nodes[1]'s wavelength and
            // divides it by nodes[1].Value. Example: (500, 0.4), (550, 0.2), (600, 0.6) give
            // continuum 0.4 + 0.4*50/100 = 0.6 and ratio 0.6/0.2 = 3. Find must return at least
            // three nodes; Node.Value reports 0.001 for a stored zero, so the final divisor is
            // never zero.
            return ((nodes[0].Value + (nodes[2].Value - nodes[0].Value)
                * (nodes[1].WaveLength - nodes[0].WaveLength)
                / (nodes[2].WaveLength - nodes[0].WaveLength)) / nodes[1].Value);
        }

        /// <summary>
        /// 计算分析区域连续统去除后的积分
        /// </summary>
        /// <param name="src">光谱反射曲线</param>
        /// <param name="a">分析区域</param>
        /// <returns>连续统去除后的积分集</returns>
        private Double[] Integral(SpectralReflectanceCurve src, Area a)
        {
            // Only the first and third configured wavelengths bound the range, so an area's
            // Parameter needs at least three comma-separated values.
            List<Node> nodes = src.Find(a.Wavelength[0], a.Wavelength[2]);

            double[] result = new double[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
            {
                // The continuum runs from the first to the last returned node, so result[0] is
                // exactly 1 and the last entry is 1 up to rounding; a single node makes the
                // wavelength term 0/0, giving NaN.
                result[i] = ((nodes[0].Value + (nodes[nodes.Count-1].Value - nodes[0].Value)
                    * (nodes[i].WaveLength - nodes[0].WaveLength) 
                    / (nodes[nodes.Count - 1].WaveLength - nodes[0].WaveLength)) / nodes[i].Value);
            }

            return result;
        }

        /// <summary>
        /// 得到分析区域特征标题
        /// </summary>
        /// <param name="name"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        private string GetTitle(string name, Area a)
        {
            // Titles carry the middle configured wavelength, for example "Depth[550]", formatted
            // with the current culture.
            return string.Format("{0}[{1}]", name, a.Wavelength[1]);
        }
    }

    /// <summary>
    /// 分隔符
    /// </summary>
    public enum Separator
    {
        /// <summary>
        /// 制表符
        /// </summary>
        Tab,
        /// <summary>
        /// 逗号
        /// </summary>
        Comma,
        /// <summary>
        /// 分号
        /// </summary>
        Semicolon
    }

    /// <summary>
    /// 分析区域类
    /// </summary>
    public class Area
    {
        /// <summary>
        /// 分析区域类型
        /// </summary>
        private int type;
        /// <summary>
        /// 分析区域波段位置,使用一个字符串表示
        /// </summary>
        private string wavelength;

        /// <summary>
        /// 分析区域类型属性
        /// </summary>
        public int TypeInt
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// 分析区域类型属性
        /// </summary>
        public Waveform Type
        {
            get
            {
                Waveform result = Waveform.WaveCrest;
                // Only 0 maps to WaveTrough; every other stored value, including 1, reads as
                // WaveCrest, matching the 波谷/波峰 choice in ToString.
                if (type == 0) result = Waveform.WaveTrough;
                return result;
            }
        }
        /// <summary>
        /// 分析区域波段位置属性
        /// </summary>
        public string WavelengthStr
        {
            get { return wavelength; }
            set { wavelength = value; }
        }
        /// <summary>
        /// 分析区域波段位置属性,分解成double数组
        /// </summary>
        public double[] Wavelength
        {
            // Re-parses the string on each access, so a malformed Parameter surfaces here as a
            // FormatException, not when the Area is built.
            get { return GetWavelength(wavelength); }
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Area() { }

        /// <summary>
        /// 构造函数，初始化分析区域类型和波段位置
        /// </summary>
        /// <param name="type"></param>
        /// <param name="wavelength"></param>
        public Area(int type, string wavelength)
        {
            this.wavelength = wavelength;
            this.type = type;
        }

        /// <summary>
        /// 将用逗号分隔的波段位置解析成数组
        /// </summary>
        /// <param name="wavelength">波段位置</param>
        /// <returns>double数组</returns>
        /// <exception cref="FormatException"></exception>
        private double[] GetWavelength(string wavelength)
        {
            char[] separator = { ',' };

            // "500,550,600" becomes {500, 550, 600}; an empty segment, as from a trailing comma,
            // makes double.Parse throw, parsing follows the current culture, and the null string
            // left by the parameterless constructor throws NullReferenceException.
            string[] ps = wavelength.Split(separator);
            double[] result = new double[ps.Length];
            int index = 0;
            foreach (string p in ps)
            {
                result[index] = double.Parse(p);
                ++index;
            }

            return result;
        }

        /// <summary>
        /// 重载父类ToString()方法
        /// </summary>
        /// <returns>输出格式:波峰/波谷:Wavelength</returns>
        public override string ToString()
        {
            string result="";
            if (type == 0) result = string.Format("波谷:{0}", wavelength);
            else result = string.Format("波峰:{0}", wavelength);
            return result;
        }
    }

    /// <summary>
    /// 分析区域类型
    /// </summary>
    public enum Waveform
    {
        /// <summary>
        /// 波峰
        /// </summary>
        WaveCrest = 0,
        /// <summary>
        /// 波谷
        /// </summary>
        WaveTrough = 1
    }
}
