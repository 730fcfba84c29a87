namespace PriraVik
{
    partial class frmPrincipal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
            this.btnProcessFiles = new System.Windows.Forms.Button();
            this.txtKbPath = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.fbdKbPath = new System.Windows.Forms.FolderBrowserDialog();
            this.dgvKnowledgeBases = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDestinoOracle = new System.Windows.Forms.TextBox();
            this.txtDestinoPost = new System.Windows.Forms.TextBox();
            this.txtDestinoSQL = new System.Windows.Forms.TextBox();
            this.btnSQL = new System.Windows.Forms.Button();
            this.btnPost = new System.Windows.Forms.Button();
            this.btnOracle = new System.Windows.Forms.Button();
            this.btnSearchPath = new System.Windows.Forms.Button();
            this.btnTrocarVersao = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKnowledgeBases)).BeginInit();
            this.SuspendLayout();
            // 
            // btnProcessFiles
            // 
            this.btnProcessFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProcessFiles.Location = new System.Drawing.Point(12, 402);
            this.btnProcessFiles.Name = "btnProcessFiles";
            this.btnProcessFiles.Size = new System.Drawing.Size(576, 42);
            this.btnProcessFiles.TabIndex = 0;
            this.btnProcessFiles.Text = "Processar Arquivos";
            this.btnProcessFiles.UseVisualStyleBackColor = true;
            this.btnProcessFiles.Click += new System.EventHandler(this.btnProcessFiles_Click);
            // 
            // txtKbPath
            // 
            this.txtKbPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKbPath.Location = new System.Drawing.Point(9, 12);
            this.txtKbPath.Name = "txtKbPath";
            this.txtKbPath.Size = new System.Drawing.Size(376, 20);
            this.txtKbPath.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(436, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(152, 32);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "Adicionar";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvKnowledgeBases
            // 
            this.dgvKnowledgeBases.AllowUserToAddRows = false;
            this.dgvKnowledgeBases.AllowUserToDeleteRows = false;
            this.dgvKnowledgeBases.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvKnowledgeBases.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKnowledgeBases.Location = new System.Drawing.Point(12, 166);
            this.dgvKnowledgeBases.Name = "dgvKnowledgeBases";
            this.dgvKnowledgeBases.ReadOnly = true;
            this.dgvKnowledgeBases.Size = new System.Drawing.Size(576, 230);
            this.dgvKnowledgeBases.TabIndex = 4;
            this.dgvKnowledgeBases.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvKnowledgeBases_RowHeaderMouseDoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Destino Oracle:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Destino Post:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Destino SQL:";
            // 
            // txtDestinoOracle
            // 
            this.txtDestinoOracle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestinoOracle.Location = new System.Drawing.Point(95, 51);
            this.txtDestinoOracle.Name = "txtDestinoOracle";
            this.txtDestinoOracle.Size = new System.Drawing.Size(290, 20);
            this.txtDestinoOracle.TabIndex = 8;
            // 
            // txtDestinoPost
            // 
            this.txtDestinoPost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestinoPost.Location = new System.Drawing.Point(95, 89);
            this.txtDestinoPost.Name = "txtDestinoPost";
            this.txtDestinoPost.Size = new System.Drawing.Size(290, 20);
            this.txtDestinoPost.TabIndex = 9;
            // 
            // txtDestinoSQL
            // 
            this.txtDestinoSQL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestinoSQL.Location = new System.Drawing.Point(95, 127);
            this.txtDestinoSQL.Name = "txtDestinoSQL";
            this.txtDestinoSQL.Size = new System.Drawing.Size(290, 20);
            this.txtDestinoSQL.TabIndex = 10;
            // 
            // btnSQL
            // 
            this.btnSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSQL.Image = global::PriraVik.Properties.Resources.OPEN;
            this.btnSQL.Location = new System.Drawing.Point(391, 120);
            this.btnSQL.Name = "btnSQL";
            this.btnSQL.Size = new System.Drawing.Size(39, 32);
            this.btnSQL.TabIndex = 13;
            this.btnSQL.UseVisualStyleBackColor = true;
            this.btnSQL.Click += new System.EventHandler(this.btnSQL_Click);
            // 
            // btnPost
            // 
            this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPost.Image = global::PriraVik.Properties.Resources.OPEN;
            this.btnPost.Location = new System.Drawing.Point(391, 82);
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(39, 32);
            this.btnPost.TabIndex = 12;
            this.btnPost.UseVisualStyleBackColor = true;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnOracle
            // 
            this.btnOracle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOracle.Image = global::PriraVik.Properties.Resources.OPEN;
            this.btnOracle.Location = new System.Drawing.Point(391, 44);
            this.btnOracle.Name = "btnOracle";
            this.btnOracle.Size = new System.Drawing.Size(39, 32);
            this.btnOracle.TabIndex = 11;
            this.btnOracle.UseVisualStyleBackColor = true;
            this.btnOracle.Click += new System.EventHandler(this.btnOracle_Click);
            // 
            // btnSearchPath
            // 
            this.btnSearchPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchPath.Image = global::PriraVik.Properties.Resources.OPEN;
            this.btnSearchPath.Location = new System.Drawing.Point(391, 6);
            this.btnSearchPath.Name = "btnSearchPath";
            this.btnSearchPath.Size = new System.Drawing.Size(39, 32);
            this.btnSearchPath.TabIndex = 2;
            this.btnSearchPath.UseVisualStyleBackColor = true;
            this.btnSearchPath.Click += new System.EventHandler(this.btnSearchPath_Click);
            // 
            // btnTrocarVersao
            // 
            this.btnTrocarVersao.Location = new System.Drawing.Point(436, 120);
            this.btnTrocarVersao.Name = "btnTrocarVersao";
            this.btnTrocarVersao.Size = new System.Drawing.Size(152, 32);
            this.btnTrocarVersao.TabIndex = 14;
            this.btnTrocarVersao.Text = "Trocar Versão";
            this.btnTrocarVersao.UseVisualStyleBackColor = true;
            this.btnTrocarVersao.Click += new System.EventHandler(this.btnTrocarVersao_Click);
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 456);
            this.Controls.Add(this.btnTrocarVersao);
            this.Controls.Add(this.btnSQL);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.btnOracle);
            this.Controls.Add(this.txtDestinoSQL);
            this.Controls.Add(this.txtDestinoPost);
            this.Controls.Add(this.txtDestinoOracle);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvKnowledgeBases);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSearchPath);
            this.Controls.Add(this.txtKbPath);
            this.Controls.Add(this.btnProcessFiles);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(616, 494);
            this.Name = "frmPrincipal";
            this.Text = "ELMEZA XML Merge";
            ((System.ComponentModel.ISupportInitialize)(this.dgvKnowledgeBases)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnProcessFiles;
        private System.Windows.Forms.TextBox txtKbPath;
        private System.Windows.Forms.Button btnSearchPath;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.FolderBrowserDialog fbdKbPath;
        private System.Windows.Forms.DataGridView dgvKnowledgeBases;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDestinoOracle;
        private System.Windows.Forms.TextBox txtDestinoPost;
        private System.Windows.Forms.TextBox txtDestinoSQL;
        private System.Windows.Forms.Button btnOracle;
        private System.Windows.Forms.Button btnPost;
        private System.Windows.Forms.Button btnSQL;
        private System.Windows.Forms.Button btnTrocarVersao;
    }
}
