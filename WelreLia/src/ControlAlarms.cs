/*
 * Shows a fixed 288 by 368 pane of static tips about alarms. The constructor builds a group box
 * holding four labels, and disposal hands cleanup to the base control.
 */
namespace WelreLia;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

public class ControlAlarms : System.Windows.Forms.UserControl {
    public System.Windows.Forms.Label label17;
    public System.Windows.Forms.Label label18;
    public System.Windows.Forms.GroupBox gbAlarms;
    public System.Windows.Forms.Label label19;
    public System.Windows.Forms.Label label21;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public ControlAlarms() => InitializeComponent();

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        // Managed members are released only when disposing is true; a finalizer call passes false
        // and skips them.
        if (disposing && components != null)
            components.Dispose();
        // Base disposal also disposes the group box and its labels through the Controls
        // collection.
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        gbAlarms = new GroupBox();
        label21 = new Label();
        label19 = new Label();
        label18 = new Label();
        label17 = new Label();
        gbAlarms.SuspendLayout();
        SuspendLayout();
        // 
        // gbAlarms
        // 
        gbAlarms.Controls.Add(label21);
        gbAlarms.Controls.Add(label19);
        gbAlarms.Controls.Add(label18);
        gbAlarms.Controls.Add(label17);
        gbAlarms.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        gbAlarms.Location = new System.Drawing.Point(0, 0);
        gbAlarms.Name = "gbAlarms";
        gbAlarms.Size = new System.Drawing.Size(288, 368);
        gbAlarms.TabIndex = 5;
        gbAlarms.TabStop = false;
        gbAlarms.Text = "Tips:";
        // 
        // label21
        // 
        label21.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label21.Location = new System.Drawing.Point(24, 176);
        label21.Name = "label21";
        label21.Size = new System.Drawing.Size(216, 16);
        label21.TabIndex = 5;
        label21.Text = "To move an item, simply drag and drop it.";
        // 
        // label19
        // 
        label19.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label19.Location = new System.Drawing.Point(24, 128);
        label19.Name = "label19";
        label19.Size = new System.Drawing.Size(248, 32);
        label19.TabIndex = 2;
        label19.Text = "You can set any number of Alarms for each clock";
        // 
        // label18
        // 
        label18.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label18.Location = new System.Drawing.Point(24, 80);
        label18.Name = "label18";
        label18.Size = new System.Drawing.Size(248, 32);
        label18.TabIndex = 1;
        label18.Text = "You can drag and drop alarms from one clock to another.";
        // 
        // label17
        // 
        label17.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label17.Location = new System.Drawing.Point(24, 48);
        label17.Name = "label17";
        label17.Size = new System.Drawing.Size(232, 16);
        label17.TabIndex = 0;
        label17.Text = "Click \"Add\" button to set alarm on this clock.";
        // 
        // ControlAlarms
        // 
        Controls.Add(gbAlarms);
        Name = "ControlAlarms";
        Size = new System.Drawing.Size(288, 368);
        gbAlarms.ResumeLayout(false);
        ResumeLayout(false);

    }
    #endregion
}
