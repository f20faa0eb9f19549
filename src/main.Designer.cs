namespace ZalneVan
{
    partial class main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main));
            this.btn_izhod = new System.Windows.Forms.Button();
            this.lstNastavitve = new System.Windows.Forms.ListView();
            this.clmn_nastavitev = new System.Windows.Forms.ColumnHeader();
            this.clmn_status = new System.Windows.Forms.ColumnHeader();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.btn_pomoc = new System.Windows.Forms.Button();
            this.btn_osvezi = new System.Windows.Forms.Button();
            this.btn_pozeni = new System.Windows.Forms.Button();
            this.btn_p1 = new System.Windows.Forms.Button();
            this.btn_p2 = new System.Windows.Forms.Button();
            this.btn_p3 = new System.Windows.Forms.Button();
            this.btn_p4 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_izhod
            // 
            this.btn_izhod.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_izhod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_izhod.Location = new System.Drawing.Point(512, 173);
            this.btn_izhod.Name = "btn_izhod";
            this.btn_izhod.Size = new System.Drawing.Size(80, 56);
            this.btn_izhod.TabIndex = 1;
            this.btn_izhod.Text = "Izhod";
            this.btn_izhod.UseVisualStyleBackColor = true;
            this.btn_izhod.Click += new System.EventHandler(this.btn_izhod_Click);
            // 
            // lstNastavitve
            // 
            this.lstNastavitve.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmn_nastavitev,
            this.clmn_status});
            this.lstNastavitve.FullRowSelect = true;
            this.lstNastavitve.Location = new System.Drawing.Point(12, 12);
            this.lstNastavitve.MultiSelect = false;
            this.lstNastavitve.Name = "lstNastavitve";
            this.lstNastavitve.Size = new System.Drawing.Size(580, 155);
            this.lstNastavitve.SmallImageList = this.images;
            this.lstNastavitve.TabIndex = 2;
            this.lstNastavitve.UseCompatibleStateImageBehavior = false;
            this.lstNastavitve.View = System.Windows.Forms.View.Details;
            // 
            // clmn_nastavitev
            // 
            this.clmn_nastavitev.Text = "Ime nastavitve";
            this.clmn_nastavitev.Width = 230;
            // 
            // clmn_status
            // 
            this.clmn_status.Text = "Stanje";
            this.clmn_status.Width = 337;
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            this.images.Images.SetKeyName(0, "help.png");
            this.images.Images.SetKeyName(1, "button_accept.png");
            this.images.Images.SetKeyName(2, "button_cancel.png");
            // 
            // btn_pomoc
            // 
            this.btn_pomoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_pomoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_pomoc.Image = global::ZalneVan.Properties.Resources.help;
            this.btn_pomoc.Location = new System.Drawing.Point(223, 173);
            this.btn_pomoc.Name = "btn_pomoc";
            this.btn_pomoc.Size = new System.Drawing.Size(96, 56);
            this.btn_pomoc.TabIndex = 4;
            this.btn_pomoc.Text = "Pomoč";
            this.btn_pomoc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_pomoc.UseVisualStyleBackColor = true;
            this.btn_pomoc.Click += new System.EventHandler(this.btn_pomoc_Click);
            // 
            // btn_osvezi
            // 
            this.btn_osvezi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_osvezi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_osvezi.Image = global::ZalneVan.Properties.Resources.reload;
            this.btn_osvezi.Location = new System.Drawing.Point(121, 173);
            this.btn_osvezi.Name = "btn_osvezi";
            this.btn_osvezi.Size = new System.Drawing.Size(96, 56);
            this.btn_osvezi.TabIndex = 3;
            this.btn_osvezi.Text = "Osveži";
            this.btn_osvezi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_osvezi.UseVisualStyleBackColor = true;
            this.btn_osvezi.Click += new System.EventHandler(this.btn_osvezi_Click);
            // 
            // btn_pozeni
            // 
            this.btn_pozeni.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_pozeni.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_pozeni.Image = global::ZalneVan.Properties.Resources.configure;
            this.btn_pozeni.Location = new System.Drawing.Point(12, 173);
            this.btn_pozeni.Name = "btn_pozeni";
            this.btn_pozeni.Size = new System.Drawing.Size(103, 56);
            this.btn_pozeni.TabIndex = 0;
            this.btn_pozeni.Text = "Nastavi";
            this.btn_pozeni.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_pozeni.UseVisualStyleBackColor = true;
            this.btn_pozeni.Click += new System.EventHandler(this.btn_pozeni_Click);
            // 
            // btn_p1
            // 
            this.btn_p1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_p1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_p1.Location = new System.Drawing.Point(344, 173);
            this.btn_p1.Name = "btn_p1";
            this.btn_p1.Size = new System.Drawing.Size(70, 25);
            this.btn_p1.TabIndex = 5;
            this.btn_p1.Text = "Priloga 1";
            this.btn_p1.UseVisualStyleBackColor = true;
            this.btn_p1.Click += new System.EventHandler(this.btn_p1_Click);
            // 
            // btn_p2
            // 
            this.btn_p2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_p2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_p2.Location = new System.Drawing.Point(420, 173);
            this.btn_p2.Name = "btn_p2";
            this.btn_p2.Size = new System.Drawing.Size(67, 25);
            this.btn_p2.TabIndex = 6;
            this.btn_p2.Text = "Priloga 2";
            this.btn_p2.UseVisualStyleBackColor = true;
            this.btn_p2.Click += new System.EventHandler(this.btn_p2_Click);
            // 
            // btn_p3
            // 
            this.btn_p3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_p3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_p3.Location = new System.Drawing.Point(344, 204);
            this.btn_p3.Name = "btn_p3";
            this.btn_p3.Size = new System.Drawing.Size(70, 25);
            this.btn_p3.TabIndex = 7;
            this.btn_p3.Text = "Priloga 3";
            this.btn_p3.UseVisualStyleBackColor = true;
            this.btn_p3.Click += new System.EventHandler(this.btn_p3_Click);
            // 
            // btn_p4
            // 
            this.btn_p4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_p4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_p4.Location = new System.Drawing.Point(420, 203);
            this.btn_p4.Name = "btn_p4";
            this.btn_p4.Size = new System.Drawing.Size(67, 25);
            this.btn_p4.TabIndex = 8;
            this.btn_p4.Text = "Priloga 4";
            this.btn_p4.UseVisualStyleBackColor = true;
            this.btn_p4.Click += new System.EventHandler(this.btn_p4_Click);
            // 
            // main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 240);
            this.Controls.Add(this.btn_p4);
            this.Controls.Add(this.btn_p3);
            this.Controls.Add(this.btn_p2);
            this.Controls.Add(this.btn_p1);
            this.Controls.Add(this.btn_pomoc);
            this.Controls.Add(this.btn_osvezi);
            this.Controls.Add(this.lstNastavitve);
            this.Controls.Add(this.btn_izhod);
            this.Controls.Add(this.btn_pozeni);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nastavitev programskega paketa Office v1.1";
            this.Load += new System.EventHandler(this.main_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_pozeni;
        private System.Windows.Forms.Button btn_izhod;
        private System.Windows.Forms.ListView lstNastavitve;
        private System.Windows.Forms.ColumnHeader clmn_nastavitev;
        private System.Windows.Forms.ColumnHeader clmn_status;
        private System.Windows.Forms.ImageList images;
        private System.Windows.Forms.Button btn_osvezi;
        private System.Windows.Forms.Button btn_pomoc;
        private System.Windows.Forms.Button btn_p1;
        private System.Windows.Forms.Button btn_p2;
        private System.Windows.Forms.Button btn_p3;
        private System.Windows.Forms.Button btn_p4;
    }
}
