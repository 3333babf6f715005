/*
 * Shows a fixed 288 by 368 pane of static tips about clock backgrounds. The constructor builds a
 * group box with four labels stacked top to bottom, and disposal defers to the base control.
 */
namespace WelreLia;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

public class ControlBackground : System.Windows.Forms.UserControl {
    public System.Windows.Forms.Label label51;
    public System.Windows.Forms.Label label53;
    public System.Windows.Forms.Label label54;
    public System.Windows.Forms.Label label55;
    /// <summary>
    /// Holds all four labels, which set no font of their own and so inherit its Tahoma font.
    /// </summary>
    public System.Windows.Forms.GroupBox gbBackgrounds;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public ControlBackground() => InitializeComponent();

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        // On a finalizer call disposing is false, so managed members are left alone.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        gbBackgrounds = new GroupBox();
        label51 = new Label();
        label53 = new Label();
        label54 = new Label();
        label55 = new Label();
        gbBackgrounds.SuspendLayout();
        SuspendLayout();
        // 
        // gbBackgrounds
        // 
        gbBackgrounds.Controls.Add(label51);
        gbBackgrounds.Controls.Add(label53);
        gbBackgrounds.Controls.Add(label54);
        gbBackgrounds.Controls.Add(label55);
        gbBackgrounds.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        gbBackgrounds.Location = new System.Drawing.Point(0, 0);
        gbBackgrounds.Name = "gbBackgrounds";
        gbBackgrounds.Size = new System.Drawing.Size(288, 368);
        gbBackgrounds.TabIndex = 13;
        gbBackgrounds.TabStop = false;
        gbBackgrounds.Text = "Tips:";
        // 
        // label51
        // 
        label51.Location = new System.Drawing.Point(24, 224);
        label51.Name = "label51";
        label51.Size = new System.Drawing.Size(224, 16);
        label51.TabIndex = 5;
        label51.Text = "To move an item, simply drag and drop it.";
        // 
        // label53
        // 
        label53.Location = new System.Drawing.Point(24, 160);
        label53.Name = "label53";
        label53.Size = new System.Drawing.Size(256, 40);
        label53.TabIndex = 2;
        label53.Text = "Each clock may have several backgrounds, which have priorities. Top one always wins! Drag and drop backgorunds to rearrange their priorities.";
        // 
        // label54
        // 
        label54.Location = new System.Drawing.Point(24, 96);
        label54.Name = "label54";
        label54.Size = new System.Drawing.Size(248, 40);
        label54.TabIndex = 1;
        label54.Text = "You can make your clock shine with color during business hours and go to dark mode during        non-business hours.";
        // 
        // label55
        // 
        label55.Location = new System.Drawing.Point(24, 48);
        label55.Name = "label55";
        label55.Size = new System.Drawing.Size(256, 32);
        label55.TabIndex = 0;
        label55.Text = "Backgrounds are time-sensitive color highlights on digital faces.";
        // 
        // ControlBackground
        // 
        Controls.Add(gbBackgrounds);
        Name = "ControlBackground";
        Size = new System.Drawing.Size(288, 368);
        gbBackgrounds.ResumeLayout(false);
        ResumeLayout(false);

    }
    #endregion
}
