namespace ManagerUI.PresentationLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BrightIdeasSoftware;
    using ManagerUI.Common;
    using ManagerUI.Common.Command;
    using ManagerUI.Common.Query;
    partial class MainViewFrame
    {
        private System.ComponentModel.IContainer components;
        private BrightIdeasSoftware.TreeListView dongleView;
        private BrightIdeasSoftware.OLVColumn DongleProductColumn;
        private BrightIdeasSoftware.OLVColumn ExpiresColumn;
        private BrightIdeasSoftware.OLVColumn CounterColumn;
        private BrightIdeasSoftware.OLVColumn ConnectedColumn;
        private ImageList imageList1;
        private ContextMenu right_click_menu;
        private ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Menu_Extend;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem disconnect_all_item;
        private OLVColumn ValidUntil;
        private OLVColumn RenewSubscriptionColumn;
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainViewFrame));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Menu_Extend = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.disconnect_all_item = new System.Windows.Forms.ToolStripMenuItem();
            this.dongleView = new BrightIdeasSoftware.TreeListView();
            this.DongleProductColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.ValidUntil = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.ExpiresColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.RenewSubscriptionColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.CounterColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.ConnectedColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dongleView)).BeginInit();
            this.SuspendLayout();
            imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "hardware");
            imageList1.Images.SetKeyName(1, "software");
            imageList1.Images.SetKeyName(2, "ne_ok");
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                Menu_Extend});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(140, 26);
            contextMenuStrip1.Opening += new CancelEventHandler(contextMenuStrip1_Opening);
            //
            // Menu_Extend
            //
            Menu_Extend.Name = "Menu_Extend";
            Menu_Extend.Size = new System.Drawing.Size(139, 22);
            Menu_Extend.Text = "extend_item";
            contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            disconnect_all_item});
            contextMenuStrip2.Name = "contextMenuStrip1";
            contextMenuStrip2.Size = new System.Drawing.Size(179, 26);
            //
            // disconnect_all_item
            //
            disconnect_all_item.Name = "disconnect_all_item";
            disconnect_all_item.Size = new System.Drawing.Size(178, 22);
            disconnect_all_item.Text = "disconnect_all_item";
            disconnect_all_item.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            //
            // dongleView
            //
            this.dongleView.AllColumns.Add(this.DongleProductColumn);
            this.dongleView.AllColumns.Add(this.ValidUntil);
            this.dongleView.AllColumns.Add(this.ExpiresColumn);
            this.dongleView.AllColumns.Add(this.RenewSubscriptionColumn);
            this.dongleView.AllColumns.Add(this.CounterColumn);
            this.dongleView.AllColumns.Add(this.ConnectedColumn);
            this.dongleView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DongleProductColumn,
            this.ValidUntil,
            this.ExpiresColumn,
            this.RenewSubscriptionColumn,
            this.CounterColumn,
            this.ConnectedColumn});
            this.dongleView.CellEditUseWholeCell = false;
            //
            // DongleProductColumn
            //
            this.DongleProductColumn.AspectName = "";
            this.DongleProductColumn.Text = "Ключ/Продукт";
            this.DongleProductColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DongleProductColumn.Width = 500;
            //
            // ValidUntil
            //
            this.ValidUntil.Text = "Валиден до";
            this.ValidUntil.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ValidUntil.Width = 100;
            //
            // ExpiresColumn
            //
            this.ExpiresColumn.AspectName = "";
            this.ExpiresColumn.ButtonSizing = BrightIdeasSoftware.OLVColumn.ButtonSizingMode.CellBounds;
            this.ExpiresColumn.Sortable = false;
            this.ExpiresColumn.Text = "Срок действия";
            this.ExpiresColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ExpiresColumn.Width = 173;
            this.ExpiresColumn.WordWrap = true;
            //
            // RenewSubscriptionColumn
            //
            this.RenewSubscriptionColumn.ButtonSizing = BrightIdeasSoftware.OLVColumn.ButtonSizingMode.CellBounds;
            this.RenewSubscriptionColumn.IsEditable = false;
            this.RenewSubscriptionColumn.Text = "Продление";
            this.RenewSubscriptionColumn.Width = 80;
            //
            // CounterColumn
            //
            this.CounterColumn.Sortable = false;
            this.CounterColumn.Text = "Занято/Всего";
            this.CounterColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CounterColumn.Width = 89;
            //
            // ConnectedColumn
            //
            this.ConnectedColumn.FillsFreeSpace = true;
            this.ConnectedColumn.MinimumWidth = 200;
            this.ConnectedColumn.Text = "Пользователь";
            this.ConnectedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ConnectedColumn.Width = 200;
            //
            // dongleView
            //
            this.dongleView.HideSelection = false;
            this.dongleView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dongleView.Cursor = System.Windows.Forms.Cursors.Default;
            this.dongleView.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dongleView.Location = new System.Drawing.Point(0, 0);
            this.dongleView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dongleView.Name = "dongleView";
            this.dongleView.ShowGroups = false;
            this.dongleView.Size = new System.Drawing.Size(1035, 600);
            this.dongleView.SmallImageList = this.imageList1;
            this.dongleView.TabIndex = 0;
            this.dongleView.UseCompatibleStateImageBehavior = false;
            this.dongleView.View = System.Windows.Forms.View.Details;
            this.dongleView.VirtualMode = true;
            //
            // MainViewFrame
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dongleView);
            this.Name = "MainViewFrame";
            this.Size = new System.Drawing.Size(1035, 600);
            contextMenuStrip1.ResumeLayout(false);
            contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dongleView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
