using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using ZedGraph;

namespace JALRATO
{
    /// <summary>
    /// 光谱
    /// </summary>
    public class SpectralReflectance
    {

        /// <summary>
        /// Wavelengths, curve names and curves are parallel lists: entry i of _curveNames names
        /// entry i of _curves, and every curve holds one node per entry of _wavelength.
        /// </summary>
        private List<double> _wavelength = new List<double>();
        private List<string> _curveNames = new List<string>();
        private List<SpectralReflectanceCurve> _curves = new List<SpectralReflectanceCurve>();

        public SpectralReflectance() { }

        /// <summary>
        /// create spectral object
        /// </summary>
        /// <param name="curveNames"></param>
        /// <param name="curves"></param>
        /// <param name="wavelength"></param>
        public SpectralReflectance(List<string> curveNames, List<SpectralReflectanceCurve> curves, List<double> wavelength)
        {
            // The lists are stored, not copied, so later changes by the caller show up in this
            // object.
            _curveNames = curveNames;
            _curves = curves;
            _wavelength = wavelength;
        }

        /// <summary>
        /// 光谱曲线数量
        /// </summary>
        public int Count
        {
            get { return _curves.Count; }
        }
       
        /// <summary>
        /// 波长数量
        /// </summary>
        public int WavelengthCount
        {
            get { return _wavelength.Count; }
        }
  
        /// <summary>
        /// 波长集合
        /// </summary>
        public List<double> Wavelength
        {
            get { return _wavelength; }
            set { _wavelength = value; }
        }

        /// <summary>
        /// 曲线集合
        /// </summary>
        public List<string> CurveNames
        {
            get { return _curveNames; }
            set { _curveNames = value; }
        }

        /// <summary>
        /// 光谱曲线集合
        /// </summary>
        public List<SpectralReflectanceCurve> Curves
        {
            get { return _curves; }
            set { _curves = value; }
        }

        /// <summary>
        /// 获取数据集
        /// </summary>
        private Node[][] _original
        {
            // Turns per-curve arrays into per-wavelength rows, so row i holds node i of every
            // curve in curve order; this is the layout Write and GetDataTable emit.
            get {
                
                List<Node[]> tmpList = new List<Node[]>();

                foreach (SpectralReflectanceCurve curve in _curves)
                {
                    tmpList.Add(curve.CurveData.ToArray());
                }

                return Transform(tmpList.ToArray());
            }
        }

        /// <summary>
        /// read Spectral data from stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static SpectralReflectance  Read(Stream stream, Separator separator)
        {
            // Stays tab when the separator value matches none of the cases.
            char separators = '\t';
            // Decoded as GB2312, the encoding Write uses, so Chinese curve names round-trip.
            StreamReader sr = new StreamReader(stream, Encoding.GetEncoding("GB2312"));
            List<string> curveNames = new List<string>();
            List<Node[]> data = new List<Node[]>();
            List<double> wavelength = new List<double>();


            //read first line
            string line = "";
            switch (separator)
            {
                case Separator.Tab: separators = '\t'; break;
                case Separator.Comma: separators = ','; break;
                case Separator.Semicolon: separators = ';'; break;
            }
            // The first line is the header: column 0 is skipped and each later column becomes a
            // curve name. An empty stream has no header and gives no curves. A separator at the
            // end of a line, as Write leaves, is ignored.
            line = sr.ReadLine() ?? "";
            //check first line
            string[] words = line.TrimEnd(separators).Split(separators);
            List<SpectralReflectanceCurve> SRCurves = new List<SpectralReflectanceCurve>();

            //try to build SpectralReflectanceCurves
            try
            {
                for (int j = 1; j <= words.GetUpperBound(0); j++)
                {
                    curveNames.Add(words[j]);
                }

                line = sr.ReadLine();
                while (line != null)
                {
                    words = line.TrimEnd(separators).Split(separators);

                    // Wavelengths must be whole numbers, since int.Parse rejects "450.5"; the
                    // value is then widened to double.
                    double wave = int.Parse(words[0]);
                    wavelength.Add(wave);

                    // Each data line gives one node per curve, so a line with 4 fields yields 3
                    // nodes all sharing that line's wavelength.
                    Node[] single = new Node[words.Length - 1];
                    //build Node
                    for (int i = 1; i <= words.GetUpperBound(0); i++)
                    {
                        single[i - 1] = new Node();
                        single[i - 1].WaveLength = wave;
                        single[i - 1].Value = double.Parse(words[i]);
                    }
                    data.Add(single);
                    line = sr.ReadLine();
                }


                // Rows are stored per wavelength while reading; Transform flips them to one array
                // per curve.
                int n = 0;
                foreach (Node[] node in Transform(data.ToArray()))
                {
                    //create a new SpectralReflectanceCurve
                    SRCurves.Add(new SpectralReflectanceCurve(curveNames[n], node));
                    n++;
                }
                // Every name needs its curve, so names with no data lines, or with fewer values
                // than names on every line, do not fit.
                if (SRCurves.Count != curveNames.Count)
                {
                    throw new FormatException();
                }
            }
            catch (Exception ex)
            {
                // A value that is not a number, or lines that do not fit the header.
                throw new FormatException("光谱文件格式错误", ex);
            }
            return new SpectralReflectance(curveNames, SRCurves, wavelength);
        }

        /// <summary>
        /// read filename
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static SpectralReflectance Read(string fileName, Separator separator)
        {
            FileStream fs = File.OpenRead(fileName);
            try
            {
                return Read(fs, separator);
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// write SpectralReflectance to file
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="sr"></param>
        public static void Write(string filename, SpectralReflectance sr)
        {
            FileStream fs = File.Open(filename, FileMode.Create);
            try
            {
                Write(fs, sr);
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// write SpectralReflectance to stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="sr"></param>
        public static void Write(Stream stream, SpectralReflectance sr)
        {


            // Output is GB2312 so Chinese curve names survive; Read decodes the same encoding.
            StreamWriter sw = new StreamWriter(stream, Encoding.GetEncoding("GB2312"));
            //write first line
            sw.Write("Wavelength\t");
            foreach (string name in sr.CurveNames)
            {
                sw.Write(name + "\t");
            }
            sw.WriteLine();
            //write nodes values
            foreach (Node[] row in sr._original)
            {
                // Every node in a row shares one wavelength, so the first node supplies the
                // leading column; the header row has an extra trailing tab per name, and each data
                // row ends with a tab too.
                sw.Write(row[0].WaveLength + "\t");
                foreach (Node node in row)
                {
                    sw.Write(node.Value + "\t");
                }
                sw.WriteLine();
            }

            sw.Flush();
        }

        /// <summary>
        /// write SpectralReflectance Differentiation to file
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="sr"></param>
        public static void WriteFirstDerivative(string filename, SpectralReflectance sr)
        {
            FileStream fs = File.Open(filename, FileMode.Create);
            try
            {
                WriteFirstDerivative(fs, sr);
            }
            finally
            {
                fs.Close();
            }
        }
        /// <summary>
        /// write SpectralReflectance Differentiation to stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="sr"></param>
        public static void WriteFirstDerivative(Stream stream, SpectralReflectance sr)
        {
            StreamWriter sw = new StreamWriter(stream, Encoding.GetEncoding("GB2312"));
            List<Node[]> data = new List<Node[]>();
            foreach (SpectralReflectanceCurve curve in sr.Curves)
            {
                // Each derivative curve is two nodes shorter than its source and sits at midpoint
                // wavelengths, so the rows here do not match the source wavelengths.
                data.Add(curve.Differentiation().ToArray());
            }

            Node[][] differentials = Transform(data.ToArray());

            //write first line
            sw.Write("Wavelength\t");
            foreach (string name in sr.CurveNames)
            {
                sw.Write(name + "\t");
            }
            sw.WriteLine();
            //write data
            foreach (Node[] row in differentials)
            {
                sw.Write(row[0].WaveLength + "\t");
                foreach (Node node in row)
                {
                    sw.Write(node.Value + "\t");
                }
                sw.WriteLine();
            }

            sw.Flush();
        }
        /// <summary>
        /// 数据规格化
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        private static Node[][] Transform(Node[][] original)
        {
            int curveCount = original.Length;
            int waveCount = curveCount > 0 ? original[0].Length : 0;
            List<Node[]> tmpNodes = new List<Node[]>();
            for (int i = 0; i < waveCount; i++)
            {
                List<Node> tmpNode = new List<Node>();
                for (int j = 0; j < curveCount; j++)
                {
                    tmpNode.Add(original[j][i]);
                }
                tmpNodes.Add(tmpNode.ToArray());
            }
            return tmpNodes.ToArray();
        }

        public DataTable GetDataTable()
        {
            DataTable dtNew = new DataTable();
            DataColumn tmpDC = new DataColumn("波长", typeof(Int32));
            dtNew.Columns.Add(tmpDC);

            foreach (string name in _curveNames)
            {
                // Column names must be unique, so a repeated curve name gets a default one.
                tmpDC = new DataColumn(dtNew.Columns.Contains(name) ? null : name, typeof(double));
                dtNew.Columns.Add(tmpDC);
            }

            DataRow row;
            foreach (Node[] nodes in _original) {
                 row= dtNew.NewRow();
                 // Assigning a double to the Int32 column converts it, so fractional wavelengths
                 // do not stay exact here.
                 row["波长"] = nodes[0].WaveLength;

                int i = 0;
                foreach(Node node in nodes)
                {
                    // Columns are matched by position, which holds only while _curveNames and
                    // _curves stay in the same order and length.
                    row[i + 1] = node.Value;                 
                    i++;
                }
                         
                dtNew.Rows.Add(row);
            }
       
            return dtNew; 
        }

        public SpectralReflectanceCurve Find(string name)
        {
            // Returns the first curve with that name, or null when none matches.
            return _curves.Find(delegate(SpectralReflectanceCurve src)
            {
                return src.CurveName == name;
            });
        }

        public List<SpectralReflectanceCurve> Find(List<string> names)
        {
            List<SpectralReflectanceCurve> curves = new List<SpectralReflectanceCurve>();
            foreach (string name in names)
            {
                // Unknown names add null entries, so the list keeps the length and order of names.
                curves.Add(Find(name));
            }
            return curves;
        }

        /// <summary>
        /// 取平均曲线
        ///the curves's wavelength must be same
        ///no perform operation with extracting 
        ///and wavelengthInterval
        /// </summary>
        /// <param name="curves"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        public SpectralReflectanceCurve GetAverage(List<SpectralReflectanceCurve> curves, string newName)
        {

            // Needs at least one curve; curves[0] sets the wavelengths of the result, and the rest
            // are read by index only.
            int num = curves.Count;

            //create a new node
            //copy structure  from the first
            Node[] newNode = GetNewNode(curves[0]);

            
            for (int j = 0; j < num; j++)
            {
                // Running mean: after curve j the node holds the mean of curves 0..j. For values
                // 2, 4, 9: 2, then (2*1+4)/2=3, then (3*2+9)/3=5.
                AverageData(ref newNode, curves[j].CurveData.ToArray(), j);
            }


            //create new Curve
            return new SpectralReflectanceCurve(newName, newNode);
                
        }

        /// <summary>
        /// 利用平均公式  ni=(ni-(i-1)+ni')/i 进行计算，
        /// </summary>
        /// <param name="tmp"></param>
        /// <param name="newNode"></param>
        /// <param name="index"></param>
        private void AverageData(ref Node[] tmp, Node[] newNode, int index)
        {
            for (int i = 0; i < tmp.Length; i++)
            {
                double value = tmp[i].Value;
                value = value * index + newNode[i].Value;
                tmp[i].Value = value / (index+1);
            }
        }


        /// <summary>
        /// 根据曲线代作为模型
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        private Node[] GetNewNode(SpectralReflectanceCurve src)
        {
            List<Node> tmp = new List<Node>();
            foreach (Node node in src.CurveData)
            {
                // Starts at zero; the first pass of AverageData with index 0 then overwrites it
                // with the first curve's value.
                tmp.Add(new Node(node.WaveLength, 0));
            }
            return tmp.ToArray();
        }


        /// <summary>
        /// 根据名称列表返回平均值曲线
        /// </summary>
        /// <param name="names"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        public SpectralReflectanceCurve GetAverage(List<string> names, string newName)
        {
            List<SpectralReflectanceCurve> curves = Find(names);
            return GetAverage(curves, newName);
           
        }


        /// <summary>
        /// 添加曲线
        /// </summary>
        /// <param name="curve"></param>
        public void Add(SpectralReflectanceCurve curve)
        {
            if (_curves.Count > 0)
            {
                 // Contains checks reference equality on curves, so a different curve object with
                 // a duplicate name is still added.
                 if (!_curves.Contains(curve))
                {
                    _curveNames.Add(curve.CurveName);
                    _curves.Add(curve);
                }
            }
            else
            {
                _curveNames.Add(curve.CurveName);
                _curves.Add(curve);
            }
            
        }

        /// <summary>
        /// 移除曲线
        /// </summary>
        /// <param name="name"></param>
        public void Remove(string name)
        {
            SpectralReflectanceCurve curve = _curves.Find(delegate(SpectralReflectanceCurve src)
            {
                return src.CurveName == name;
            });

            // Removing a name that is absent does nothing to either list.
            _curves.Remove(curve);
            _curveNames.Remove(name);
        }

        /// <summary>
        /// curveNames of curve Names to remove
        /// </summary>
        /// <param name="names"></param>
        public void Remove(List<string> names)
        {
            foreach (string name in names)
            {
                Remove(name);
            }
        }


        public void Rename(string oldName, string newName)
        {
            // An unknown oldName gives index -1, and the indexer then throws
            // ArgumentOutOfRangeException.
            int index = _curves.FindIndex(delegate (SpectralReflectanceCurve src)
                {
                    return src.CurveName == oldName;
                }
            );

            _curves[index].CurveName = newName;
            // Works only while _curveNames is in the same order as _curves.
            _curveNames[index] = newName;
        }


        public void  Append(SpectralReflectance sr)
        {
            // Only the count of wavelengths is compared, not their values; a set of any other
            // length is silently ignored.
            if(sr.WavelengthCount==WavelengthCount)
            {
                foreach (SpectralReflectanceCurve curve in sr.Curves)
                {
                    Add(curve);
                }
            }
        }
    }

    /// <summary>
    /// 光谱曲线
    /// </summary>
    public class SpectralReflectanceCurve
    {
        private string _curveName;
        private Node[] _curveData;

        public SpectralReflectanceCurve() { }
        public SpectralReflectanceCurve(string name, Node[] data)
        {
            _curveName = name;
            _curveData = data;
        }

        public string CurveName
        {
            get { return _curveName; }
            set { _curveName = value; }
        }


        public List<Node> CurveData
        {
            // Each read returns a fresh list, so changing the list leaves the curve alone; the
            // nodes inside are the same objects, though.
            get {
                List<Node> nodeList = new List<Node>();
                nodeList.AddRange(_curveData);
                return nodeList;
            }
        }

        public int Count
        {
            get { return _curveData.Length; }
        }


        public PointPairList List
        {
            get
            {
                PointPairList list = new PointPairList();
                foreach (Node curve in _curveData)
                {
                    list.Add(curve.WaveLength, curve.Value);
                }
                return list;
            }
        }

        /// <summary>
        /// 返回某一波长区域[begin,end]的平均值
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public double Average(double begin, double end)
        {

            // Returns NaN when no node falls in [begin, end], since the sum is divided by a zero
            // count.
            List<Node> spectrumReflectances = Find(begin, end);
            return GetAverageReflectance(spectrumReflectances);

        }

        /// <summary>
        ///  返回某一波长区域的一阶微分
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public List<Node> Differentiation(double begin, double end)
        {
            List<Node> spectrumReflectances = Find(begin, end);
            return GetDifferentiation(spectrumReflectances);
        }

        /// <summary>
        /// 1st Differentiation
        /// </summary>
        /// <returns></returns>
        public List<Node> Differentiation()
        {
            return GetDifferentiation(CurveData);
        }

        public Node Find(double wavelength)
        {
            return CurveData.Find(delegate(Node n) { return n.WaveLength == wavelength; });
        }

        public List<Node> Find(double[] wavelengths)
        {
            List<Node> nodeList = new List<Node>();
            foreach (double wave in wavelengths)
            {
                // Each wavelength is truncated to a whole number before lookup, so 550.7 looks up
                // 550.
                int index = (int)wave;
                nodeList.Add(Find(index));
            }
            return nodeList;
        }

        public List<Node> Find(double begin, double end)
        {
            List<Node> spectrumReflectances = new List<Node>();

            // Starts at the first stored wavelength not below begin; with none, the range is empty.
            int index = CurveData.FindIndex(delegate(Node n) { return n.WaveLength >= begin; });
            Node[] nodes = CurveData.ToArray();
            while (index >= 0 && index < nodes.Length && nodes[index].WaveLength <= end)
            {
                spectrumReflectances.Add(nodes[index]);
                index++;
            }


            return spectrumReflectances;
        }

        public static double GetAverageReflectance(List<Node> spectrumReflectances)
        {
            double sum = 0;
            foreach (Node node in spectrumReflectances) sum += node.Value;
            // An empty list gives 0/0, which is NaN.
            return sum / spectrumReflectances.Count;
        }

        public static List<Node> GetDifferentiation(List<Node> spectrumReflectances)
        {
            List<Node> spectrumDifferentiation = new List<Node>();
            // Central difference over the nodes on either side, placed at their midpoint. Nodes
            // (500, 0.2), (501, 0.3), (502, 0.5) give (501, (0.5-0.2)/2 = 0.15). Fewer than three
            // nodes yield an empty list.
            int count = spectrumReflectances.Count - 2;
            Node[] nodes = spectrumReflectances.ToArray();
            for (int i = 0; i < count; i++)
            {
                Node node = new Node((nodes[i + 2].WaveLength + nodes[i].WaveLength) / 2, (nodes[i + 2].Value - nodes[i].Value) / (nodes[i + 2].WaveLength - nodes[i].WaveLength));
                spectrumDifferentiation.Add(node);
            }
            return spectrumDifferentiation;
        }
    }
}
