using System;

namespace JALRATO
{
    /// <summary>
    /// 节点类,表示波长-值对
    /// </summary>
    [Serializable]
    public class Node
    {
        /// <summary>
        /// 波长(横轴坐标值)
        /// </summary>
        private double _wavelength = 0;
        /// <summary>
        /// 反射率(纵轴坐标值)
        /// </summary>
        private double _value = 0;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Node() { }

        /// <summary>
        /// 用波长和反射率构造节点
        /// </summary>
        /// <param name="wavelength">波长</param>
        /// <param name="value">反射率</param>
        public Node(double wavelength,double value)
        {
            this._wavelength = wavelength;
            this._value = value;
        }

        /// <summary>
        /// 波长属性
        /// </summary>
        public double WaveLength
        {
            get { return this._wavelength; }
            set { this._wavelength = value; }
        }
        /// <summary>
        ///  反射率属性
        /// </summary>
        public double Value
        {
            get
            {
                // A zero reflectance is read back as 0.001 so that the curve ratios, which divide
                // by Value, never divide by zero. The field itself is overwritten on first read.
                if (this._value == 0) this._value = 0.001;
                return this._value;
            }
            set { this._value = value; }
        }

        /// <summary>
        /// 重载父类ToStirng()方法
        /// </summary>
        /// <returns>输出格式为:Wavelength\tValue</returns>
        public override string ToString()
        {
            // Prints the stored field, so a zero that has never been read through Value still
            // shows as 0.
            return string.Format("{0}\t{1}",_wavelength,_value);
        }
    }
}
