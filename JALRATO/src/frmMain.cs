/*
 * Keeps one SpectralReflectance as the form's whole state and wires the menu commands to it. Open
 * replaces it, append merges another file into it, and average, remove and rename change its
 * curves; save writes it out. Every command that changes the curves ends with ShowSpectral, which
 * rebuilds the list, data grid and chart from that state, so the views never hold data of their
 * own. The analysis commands take the names selected in the list, compute area characteristics for
 * those curves and fill the result grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;

namespace JALRATO
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// 当前光谱
        /// </summary>
        private SpectralReflectance spectral = new SpectralReflectance();

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            // Chart titles are set only after InitializeComponent, because zgcChart does not exist
            // before it runs.
            zgcChart.GraphPane.Title.Text = "光谱反射曲线";
            zgcChart.GraphPane.XAxis.Title.Text = "波长";
            zgcChart.GraphPane.YAxis.Title.Text = "反射率";
        }

        /// <summary>
        /// 列表中选中的曲线名称
        /// </summary>
        private List<string> SelectedNames
        {
            get
            {
                // Builds a new list on every read, in the order the items are selected in the
                // list; with nothing selected it is empty. The string cast holds because
                // ShowSpectral fills the list only with curve names.
                List<string> names = new List<string>();
                foreach (object item in lstCurves.SelectedItems)
                {
                    names.Add((string)item);
                }
                return names;
            }
        }

        /// <summary>
        /// 按打开对话框选定的文件和过滤器(即分隔符)读取光谱
        /// </summary>
        /// <returns>光谱</returns>
        private SpectralReflectance ReadSelectedFile()
        {
            // FilterIndex is one-based, so the first filter maps to 0, the second to 1 and the
            // third to 2; the Separator values must follow the order of the dlgOpen filter list.
            return SpectralReflectance.Read(dlgOpen.FileName, (Separator)(dlgOpen.FilterIndex - 1));
        }

        /// <summary>
        /// 在列表、数据表和曲线图中显示当前光谱
        /// </summary>
        private void ShowSpectral()
        {
            // The list and the chart's curve list are both cleared before refilling, so curves
            // taken out of the spectrum also vanish from the views.
            lstCurves.Items.Clear();
            lstCurves.Items.AddRange(spectral.CurveNames.ToArray());
            dgvData.DataSource = spectral.GetDataTable();

            GraphPane pane = zgcChart.GraphPane;
            pane.CurveList.Clear();
            // A fresh rotator on every redraw restarts the colours, so a curve's colour follows
            // its position in spectral.Curves rather than when it was added.
            ColorSymbolRotator rotator = new ColorSymbolRotator();
            foreach (SpectralReflectanceCurve curve in spectral.Curves)
            {
                pane.AddCurve(curve.CurveName, curve.List, rotator.NextColor, SymbolType.None);
            }
            // AxisChange rescales the axes to the new curves before Invalidate requests a repaint;
            // without it the old axis ranges would stay.
            zgcChart.AxisChange();
            zgcChart.Invalidate();
        }

        /// <summary>
        /// 计算选中曲线的分析区域特征并显示
        /// </summary>
        /// <param name="path">分析区域xml文件路径,为null时使用缺省分析区域文件</param>
        private void ShowCharacteristics(string path)
        {
            List<Characteristic> result = new List<Characteristic>();
            // Results for all selected curves go into one list, so an empty selection leaves the
            // result grid empty. A null path makes each curve use the Areas constructor without a
            // file.
            foreach (SpectralReflectanceCurve curve in spectral.Find(SelectedNames))
            {
                Areas areas = path == null ? new Areas(curve) : new Areas(curve, path);
                result.AddRange(areas.AreaCharacteristics);
            }
            dgvResult.DataSource = result;
            tabMain.SelectedTab = tabResult;
        }

        private void mnuOpen_Click(object sender, EventArgs e)
        {
            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // On a FormatException the assignment never happens, so the previous spectrum
                    // stays and is redrawn below; other exceptions are not caught here.
                    spectral = ReadSelectedFile();
                }
                catch (FormatException ex)
                {
                    MessageBox.Show(ex.Message, Text);
                }
                ShowSpectral();
            }
        }

        private void mnuAppend_Click(object sender, EventArgs e)
        {
            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // As with opening, a FormatException leaves the spectrum unchanged and it is
                    // still redrawn.
                    spectral.Append(ReadSelectedFile());
                }
                catch (FormatException ex)
                {
                    MessageBox.Show(ex.Message, Text);
                }
                ShowSpectral();
            }
        }

        private void mnuSave_Click(object sender, EventArgs e)
        {
            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                SpectralReflectance.Write(dlgSave.FileName, spectral);
            }
        }

        private void mnuSaveFirstDerivative_Click(object sender, EventArgs e)
        {
            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                SpectralReflectance.WriteFirstDerivative(dlgSave.FileName, spectral);
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnuAverage_Click(object sender, EventArgs e)
        {
            // The averaged curve takes its name from txtName as it stands and is added beside the
            // curves it was averaged from.
            spectral.Add(spectral.GetAverage(SelectedNames, txtName.Text));
            ShowSpectral();
        }

        private void mnuRemove_Click(object sender, EventArgs e)
        {
            spectral.Remove(SelectedNames);
            ShowSpectral();
        }

        private void mnuRename_Click(object sender, EventArgs e)
        {
            // With several items selected, SelectedItem gives only the first of them; with none it
            // is null.
            spectral.Rename((string)lstCurves.SelectedItem, txtName.Text);
            ShowSpectral();
        }

        private void mnuAreaCharacteristics_Click(object sender, EventArgs e)
        {
            ShowCharacteristics(null);
        }

        private void mnuAreaCharacteristicsFromFile_Click(object sender, EventArgs e)
        {
            if (dlgArea.ShowDialog() == DialogResult.OK)
            {
                ShowCharacteristics(dlgArea.FileName);
            }
        }
    }
}
