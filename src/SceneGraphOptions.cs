/*
 * Presents a dialog of check boxes and exposes each display choice as a read-only IGraphicsOptions
 * property that returns the box's current Checked state. OK and Cancel set DialogResult, and
 * AcceptButton and CancelButton tie Enter and Escape to them, so a caller can check the result of
 * ShowDialog and then read the properties. Faces, edges and curves start checked, while vertices,
 * notes, instances and per-face meshing start unchecked.
 */
using System.Windows.Forms;

namespace SpaceClaim.Api.V22.Examples
{
    public class SceneGraphOptions : Form, IGraphicsOptions
    {
        private CheckBox showEdgesCheckBox;
        private Button cancelButton;
        private Button okButton;
        private CheckBox showFacesCheckBox;
        private CheckBox showVerticesCheckBox;
        private CheckBox showCurvesCheckBox;
        private CheckBox showNotesCheckBox;
        private CheckBox useInstancesCheckBox;
        private CheckBox meshEachFaceCheckBox;
        private System.ComponentModel.IContainer components = null;

        public SceneGraphOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each property reads live control state, so after Cancel it still returns whatever the
        /// user last toggled.
        /// </summary>
        public bool ShowFaces
        {
            get { return showFacesCheckBox.Checked; }
        }

        public bool ShowEdges
        {
            get { return showEdgesCheckBox.Checked; }
        }

        public bool ShowVertices
        {
            get { return showVerticesCheckBox.Checked; }
        }

        public bool ShowCurves
        {
            get { return showCurvesCheckBox.Checked; }
        }

        public bool ShowNotes
        {
            get { return showNotesCheckBox.Checked; }
        }

        public bool UseInstances
        {
            get { return useInstancesCheckBox.Checked; }
        }

        public bool MeshEachFace
        {
            get { return meshEachFaceCheckBox.Checked; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.showEdgesCheckBox = new System.Windows.Forms.CheckBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.showFacesCheckBox = new System.Windows.Forms.CheckBox();
            this.showVerticesCheckBox = new System.Windows.Forms.CheckBox();
            this.showCurvesCheckBox = new System.Windows.Forms.CheckBox();
            this.showNotesCheckBox = new System.Windows.Forms.CheckBox();
            this.useInstancesCheckBox = new System.Windows.Forms.CheckBox();
            this.meshEachFaceCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // showEdgesCheckBox
            // 
            this.showEdgesCheckBox.AutoSize = true;
            this.showEdgesCheckBox.Checked = true;
            this.showEdgesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showEdgesCheckBox.Location = new System.Drawing.Point(12, 36);
            this.showEdgesCheckBox.Name = "showEdgesCheckBox";
            this.showEdgesCheckBox.Size = new System.Drawing.Size(86, 17);
            this.showEdgesCheckBox.TabIndex = 0;
            this.showEdgesCheckBox.Text = "Show Edges";
            this.showEdgesCheckBox.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(211, 138);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(130, 138);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // showFacesCheckBox
            // 
            this.showFacesCheckBox.AutoSize = true;
            this.showFacesCheckBox.Checked = true;
            this.showFacesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showFacesCheckBox.Location = new System.Drawing.Point(12, 12);
            this.showFacesCheckBox.Name = "showFacesCheckBox";
            this.showFacesCheckBox.Size = new System.Drawing.Size(85, 17);
            this.showFacesCheckBox.TabIndex = 3;
            this.showFacesCheckBox.Text = "Show Faces";
            this.showFacesCheckBox.UseVisualStyleBackColor = true;
            // 
            // showVerticesCheckBox
            // 
            this.showVerticesCheckBox.AutoSize = true;
            this.showVerticesCheckBox.Location = new System.Drawing.Point(12, 60);
            this.showVerticesCheckBox.Name = "showVerticesCheckBox";
            this.showVerticesCheckBox.Size = new System.Drawing.Size(94, 17);
            this.showVerticesCheckBox.TabIndex = 4;
            this.showVerticesCheckBox.Text = "Show Vertices";
            this.showVerticesCheckBox.UseVisualStyleBackColor = true;
            // 
            // showCurvesCheckBox
            // 
            this.showCurvesCheckBox.AutoSize = true;
            this.showCurvesCheckBox.Checked = true;
            this.showCurvesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showCurvesCheckBox.Location = new System.Drawing.Point(12, 84);
            this.showCurvesCheckBox.Name = "showCurvesCheckBox";
            this.showCurvesCheckBox.Size = new System.Drawing.Size(89, 17);
            this.showCurvesCheckBox.TabIndex = 5;
            this.showCurvesCheckBox.Text = "Show Curves";
            this.showCurvesCheckBox.UseVisualStyleBackColor = true;
            // 
            // showNotesCheckBox
            // 
            this.showNotesCheckBox.AutoSize = true;
            this.showNotesCheckBox.Location = new System.Drawing.Point(12, 108);
            this.showNotesCheckBox.Name = "showNotesCheckBox";
            this.showNotesCheckBox.Size = new System.Drawing.Size(84, 17);
            this.showNotesCheckBox.TabIndex = 6;
            this.showNotesCheckBox.Text = "Show Notes";
            this.showNotesCheckBox.UseVisualStyleBackColor = true;
            // 
            // useInstancesCheckBox
            // 
            this.useInstancesCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.useInstancesCheckBox.AutoSize = true;
            this.useInstancesCheckBox.Location = new System.Drawing.Point(165, 12);
            this.useInstancesCheckBox.Name = "useInstancesCheckBox";
            this.useInstancesCheckBox.Size = new System.Drawing.Size(94, 17);
            this.useInstancesCheckBox.TabIndex = 7;
            this.useInstancesCheckBox.Text = "Use Instances";
            this.useInstancesCheckBox.UseVisualStyleBackColor = true;
            // 
            // meshEachFaceCheckBox
            // 
            this.meshEachFaceCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.meshEachFaceCheckBox.AutoSize = true;
            this.meshEachFaceCheckBox.Location = new System.Drawing.Point(165, 36);
            this.meshEachFaceCheckBox.Name = "meshEachFaceCheckBox";
            this.meshEachFaceCheckBox.Size = new System.Drawing.Size(107, 17);
            this.meshEachFaceCheckBox.TabIndex = 8;
            this.meshEachFaceCheckBox.Text = "Mesh Each Face";
            this.meshEachFaceCheckBox.UseVisualStyleBackColor = true;
            // 
            // SceneGraphOptions
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(298, 173);
            this.ControlBox = false;
            this.Controls.Add(this.meshEachFaceCheckBox);
            this.Controls.Add(this.useInstancesCheckBox);
            this.Controls.Add(this.showNotesCheckBox);
            this.Controls.Add(this.showCurvesCheckBox);
            this.Controls.Add(this.showVerticesCheckBox);
            this.Controls.Add(this.showFacesCheckBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.showEdgesCheckBox);
            this.Name = "SceneGraphOptions";
            this.Text = "Scene Graph Options";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
