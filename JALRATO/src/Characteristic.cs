namespace JALRATO
{
    /// <summary>
    /// 分析区域特征类,表示某曲线在某分析区域上的一个特征值
    /// </summary>
    public class Characteristic
    {
        /// <summary>
        /// 特征标题,如Depth[680]
        /// </summary>
        private string _title;
        /// <summary>
        /// 曲线名称
        /// </summary>
        private string _curveName;
        /// <summary>
        /// 特征值
        /// </summary>
        private double _value;

        /// <summary>
        /// 用特征标题、曲线名称和特征值构造特征
        /// </summary>
        /// <param name="title">特征标题</param>
        /// <param name="curveName">曲线名称</param>
        /// <param name="value">特征值</param>
        public Characteristic(string title, string curveName, double value)
        {
            this._title = title;
            this._curveName = curveName;
            this._value = value;
        }

        /// <summary>
        /// 特征标题属性
        /// </summary>
        public string Title
        {
            get { return this._title; }
            set { this._title = value; }
        }
        /// <summary>
        /// 曲线名称属性
        /// </summary>
        public string CurveName
        {
            get { return this._curveName; }
            set { this._curveName = value; }
        }
        /// <summary>
        /// 特征值属性
        /// </summary>
        public double Value
        {
            get { return this._value; }
            set { this._value = value; }
        }
    }
}
