/*
 * Hosts a single ucArchive control that fills the plugin form, and calls the control's UCLoad when
 * the form loads.
 */
using PluginForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zagvar
{
    public class FManageArchiveFiles : PluginInterface.FormPlugin
    {
        private IContainer components;

        public ucArchive ucArchive1;

        public FManageArchiveFiles()
        {
            InitializeComponent();
        }

        private void FManageArchiveFiles_Load(object sender, EventArgs e)
        {
            // Runs from the Load event wired in InitializeComponent, so ucArchive1 already exists
            // when UCLoad is called.
            this.ucArchive1.UCLoad();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the control is docked and added.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucArchive1 = new ucArchive();
            this.SuspendLayout();
            // 
            // ucArchive1
            // 
            this.ucArchive1.Dock = DockStyle.Fill;
            this.ucArchive1.Location = new Point(0, 0);
            this.ucArchive1.Name = "ucArchive1";
            this.ucArchive1.Size = new Size(876, 318);
            this.ucArchive1.TabIndex = 0;
            // 
            // FManageArchiveFiles
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(876, 318);
            this.Controls.Add(this.ucArchive1);
            this.Name = "FManageArchiveFiles";
            this.ShowIcon = false;
            this.Text = "Файлын архив";
            this.Load += new EventHandler(this.FManageArchiveFiles_Load);
            this.ResumeLayout(false);
        }
    }
}
