/*
 * Builds a fixed-size dialog with a key box, an "Activer" button that the Enter key also presses,
 * and a status label; one click runs the whole activation. Each click sets the product data and id
 * before the key, then asks for activation. Whatever comes back, OK, another status or a thrown
 * LexActivatorException, ends up as text in the status label and is never raised to the caller.
 */
using System;
using System.Windows.Forms;
using Cryptlex;

namespace SpaceClaim.Api.V22.Examples
{
    /// <summary>
    /// Licence activation: the key typed in the box is handed to LexActivator, and its answer, a
    /// status code or an error code and message, is shown below the button.
    /// </summary>
    public class ActivationForm : Form
    {
        private Label licenseKeyLabel;
        private TextBox licenseKeyTextBox;
        private Button activateButton;
        private Label statusLabel;
        private System.ComponentModel.IContainer components = null;

        public ActivationForm()
        {
            InitializeComponent();
        }

        private void activateButton_Click(object sender, EventArgs e)
        {
            try
            {
                LexActivator.SetProductData("PRODUCT_DATA_PLACEHOLDER");
                LexActivator.SetProductId("PRODUCT_ID_PLACEHOLDER", LexActivator.PermissionFlags.LA_USER);
                // An empty or malformed key makes SetLicenseKey throw, and its error is shown.
                LexActivator.SetLicenseKey(licenseKeyTextBox.Text);
                int status = LexActivator.ActivateLicense();
                // Every status other than LA_OK gets the same fixed message, so only the number
                // tells one refusal from another.
                if (status == LexStatusCodes.LA_OK)
                    statusLabel.Text = "Licence activée";
                else
                    statusLabel.Text = "Error code: " + status + " Error message: Activation refused";
            }
            catch (LexActivatorException ex)
            {
                statusLabel.Text = "Error code: " + ex.Code + " Error message: " + ex.Message;
            }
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
            this.licenseKeyLabel = new System.Windows.Forms.Label();
            this.licenseKeyTextBox = new System.Windows.Forms.TextBox();
            this.activateButton = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // licenseKeyLabel
            // 
            this.licenseKeyLabel.AutoSize = true;
            this.licenseKeyLabel.Location = new System.Drawing.Point(12, 15);
            this.licenseKeyLabel.Name = "licenseKeyLabel";
            this.licenseKeyLabel.Size = new System.Drawing.Size(80, 13);
            this.licenseKeyLabel.TabIndex = 0;
            this.licenseKeyLabel.Text = "Clé de licence :";
            // 
            // licenseKeyTextBox
            // 
            this.licenseKeyTextBox.Location = new System.Drawing.Point(110, 12);
            this.licenseKeyTextBox.Name = "licenseKeyTextBox";
            this.licenseKeyTextBox.Size = new System.Drawing.Size(260, 20);
            this.licenseKeyTextBox.TabIndex = 1;
            // 
            // activateButton
            // 
            this.activateButton.Location = new System.Drawing.Point(295, 42);
            this.activateButton.Name = "activateButton";
            this.activateButton.Size = new System.Drawing.Size(75, 23);
            this.activateButton.TabIndex = 2;
            this.activateButton.Text = "Activer";
            this.activateButton.UseVisualStyleBackColor = true;
            this.activateButton.Click += new System.EventHandler(this.activateButton_Click);
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(12, 75);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(358, 40);
            this.statusLabel.TabIndex = 3;
            // 
            // ActivationForm
            // 
            this.AcceptButton = this.activateButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 124);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.activateButton);
            this.Controls.Add(this.licenseKeyTextBox);
            this.Controls.Add(this.licenseKeyLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationForm";
            this.Text = "Activation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
