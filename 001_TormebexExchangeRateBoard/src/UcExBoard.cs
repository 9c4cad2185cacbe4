/*
 * An empty user control whose only setup is font-based autoscaling and a component container.
 * Dispose releases that container along with the base control when disposing is true.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Tormebex.ExchangeRateBoard
{
    public class UcExBoard : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public UcExBoard()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
         
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
