/*
 * Builds an About dialog whose layout and texts come from localized resources, then replaces those
 * texts with values read from the running assembly's attributes. InitializeComponent must run
 * first, because the format strings filled in here are the resource texts it applied.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace JalteZo
{
    /// <summary>
    /// Help > About: shows the title, version, copyright and description that the program's
    /// assembly attributes carry.
    /// </summary>
    public class AboutBox : Form
    {
        private Label labelProductName;
        private Label labelVersion;
        private Label labelCopyright;
        private TextBox textBoxDescription;
        private Button okButton;

        public AboutBox()
        {
            InitializeComponent();

            Icon = Properties.Resources.JalteZo_all;

            Assembly asm = Assembly.GetExecutingAssembly();
            string title = AssemblyAttribute<AssemblyTitleAttribute>(asm).Title;
            // The localized texts hold {0} where the assembly's value goes.
            Text = String.Format(Text, title);
            labelProductName.Text = title;
            labelVersion.Text = String.Format(labelVersion.Text, asm.GetName().Version);
            labelCopyright.Text = AssemblyAttribute<AssemblyCopyrightAttribute>(asm).Copyright;
            textBoxDescription.Text = AssemblyAttribute<AssemblyDescriptionAttribute>(asm).Description;
        }

        /// <summary>
        /// Returns null when the assembly lacks the attribute, so each attribute read in the
        /// constructor must be present.
        /// </summary>
        private static T AssemblyAttribute<T>(Assembly asm) where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(asm, typeof(T));
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutBox));

            labelProductName = new Label();
            labelVersion = new Label();
            labelCopyright = new Label();
            textBoxDescription = new TextBox();
            okButton = new Button();

            SuspendLayout();

            // labelProductName
            resources.ApplyResources(labelProductName, "labelProductName");
            labelProductName.Name = "labelProductName";

            // labelVersion
            resources.ApplyResources(labelVersion, "labelVersion");
            labelVersion.Name = "labelVersion";

            // labelCopyright
            resources.ApplyResources(labelCopyright, "labelCopyright");
            labelCopyright.Name = "labelCopyright";

            // textBoxDescription
            resources.ApplyResources(textBoxDescription, "textBoxDescription");
            textBoxDescription.Multiline = true;
            textBoxDescription.Name = "textBoxDescription";
            textBoxDescription.ReadOnly = true;
            textBoxDescription.TabStop = false;

            // okButton
            resources.ApplyResources(okButton, "okButton");
            okButton.DialogResult = DialogResult.Cancel;
            okButton.Name = "okButton";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);

            // AboutBox
            resources.ApplyResources(this, "$this");
            AcceptButton = okButton;
            CancelButton = okButton;
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(okButton);
            Controls.Add(textBoxDescription);
            Controls.Add(labelCopyright);
            Controls.Add(labelVersion);
            Controls.Add(labelProductName);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutBox";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
