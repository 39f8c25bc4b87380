/*
 * Dialog that edits the stored insert settings: on load it reads the current InsertInfo through
 * ConfigLord into the radio buttons and text boxes, then enables only the front or back pair of
 * fields. Save builds a new InsertInfo from the controls, persists it and closes the dialog with
 * OK. The caller can then read the saved object through InsertInfo, which stays null if Save was
 * never pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PriroTor.Setting;
using PriroTor.Utils;

namespace Spirit.Forms
{
  public class FrmInsert : Form
  {
    /// <summary>
    /// Assigned only in btnSave_Click, so it holds the last saved settings or null.
    /// </summary>
    private InsertInfo insertInfo;
    private IContainer components = null;
    private Panel panelContainer;
    private GroupBox groupBox;
    private Label lblIndexBack;
    private Label lblIndexFront;
    private Button btnCancel;
    private Button btnSave;
    private Label lblContentBack;
    private Label lblContentFront;
    public TextBox txtContentFront;
    public RadioButton rbtnBack;
    public RadioButton rbtnFront;
    public TextBox txtIndexBack;
    public TextBox txtIndexFront;
    public TextBox txtContentBack;

    public InsertInfo InsertInfo
    {
      get
      {
        return this.insertInfo;
      }
    }

    public FrmInsert()
    {
      this.InitializeComponent();
    }

    private void FrmInsert_Load(object o, EventArgs t)
    {
      this.LoadInsertInfo();
      this.setControlsState();
    }

    private void btnCancel_Click(object o, EventArgs t) => this.Close();

    private void btnSave_Click(object o, EventArgs t)
    {
      // The object persisted and the one exposed by InsertInfo are the same instance.
      this.insertInfo = this.CollectInsertInfo();
      ConfigLord.SaveConfigInfo(this.insertInfo, PriroTor.Model.ConfigType.InsertInfo);
      // Setting DialogResult on a modal form closes it, and ShowDialog returns OK.
      this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Both radio handlers call this, so switching options runs it twice; the second pass gives the
    /// same result. Inactive fields keep their text and are only disabled and greyed.
    /// </summary>
    public void setControlsState()
    {
      bool flag = this.rbtnFront.Checked;
      this.txtIndexFront.Enabled = flag;
      this.txtIndexFront.BackColor = flag ? Color.White : Color.LightGray;
      this.txtContentFront.Enabled = flag;
      this.txtContentFront.BackColor = flag ? Color.White : Color.LightGray;
      if (flag)
      {
        this.txtIndexBack.Enabled = false;
        this.txtContentBack.Enabled = false;
        this.txtIndexBack.BackColor = Color.LightGray;
        this.txtContentBack.BackColor = Color.LightGray;
      }
      else
      {
        this.txtIndexBack.Enabled = true;
        this.txtIndexBack.BackColor = Color.White;
        this.txtContentBack.Enabled = true;
        this.txtContentBack.BackColor = Color.White;
      }
    }

    private void rbtnFront_CheckedChanged(object o, EventArgs t) => this.setControlsState();

    private void rbtnBack_CheckedChanged(object o, EventArgs t) => this.setControlsState();

    private void LoadInsertInfo()
    {
      InsertInfo insertInfo = ConfigLord.GetInsertInfo();
      this.rbtnFront.Checked = insertInfo.InsertFromFront;
      this.rbtnBack.Checked = !insertInfo.InsertFromFront;
      // A missing index shows as an empty box rather than a number.
      this.txtIndexFront.Text = insertInfo.IndexFront.HasValue ? insertInfo.IndexFront.Value.ToString() : "";
      this.txtIndexBack.Text = insertInfo.IndexBack.HasValue ? insertInfo.IndexBack.Value.ToString() : "";
      this.txtContentFront.Text = insertInfo.ContentFront;
      this.txtContentBack.Text = insertInfo.ContentBack;
    }

    private InsertInfo CollectInsertInfo()
    {
      // Both pairs are read whichever option is selected, so the inactive side's values are saved
      // too.
      InsertInfo insertInfo = new InsertInfo()
      {
        InsertFromFront = this.rbtnFront.Checked,
        IndexFront = CommonUtils.GetIntFromTextBox(this.txtIndexFront),
        IndexBack = CommonUtils.GetIntFromTextBox(this.txtIndexBack),
        ContentFront = this.txtContentFront.Text,
        ContentBack = this.txtContentBack.Text
      };
      return insertInfo;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// btnCancel is also the form's CancelButton with DialogResult Cancel, so Esc or clicking it
    /// closes the dialog without saving.
    /// </summary>
    private void InitializeComponent()
    {
      this.panelContainer = new Panel();
      this.btnCancel = new Button();
      this.btnSave = new Button();
      this.groupBox = new GroupBox();
      this.lblContentBack = new Label();
      this.lblContentFront = new Label();
      this.txtContentBack = new TextBox();
      this.txtContentFront = new TextBox();
      this.rbtnBack = new RadioButton();
      this.rbtnFront = new RadioButton();
      this.lblIndexBack = new Label();
      this.txtIndexBack = new TextBox();
      this.lblIndexFront = new Label();
      this.txtIndexFront = new TextBox();
      this.panelContainer.SuspendLayout();
      this.groupBox.SuspendLayout();
      this.SuspendLayout();
      this.panelContainer.Controls.Add(this.btnCancel);
      this.panelContainer.Controls.Add(this.btnSave);
      this.panelContainer.Controls.Add(this.groupBox);
      this.panelContainer.Dock = DockStyle.Fill;
      this.panelContainer.Location = new Point(0, 0);
      this.panelContainer.Name = "panelContainer";
      this.panelContainer.Padding = new Padding(10);
      this.panelContainer.Size = new Size(584, 322);
      this.panelContainer.TabIndex = 37;
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Location = new Point(496, 274);
      this.btnCancel.Margin = new Padding(4);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(75, 28);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "取消";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnSave.Location = new Point(413, 274);
      this.btnSave.Margin = new Padding(4);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new Size(75, 28);
      this.btnSave.TabIndex = 0;
      this.btnSave.Text = "保存";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new EventHandler(this.btnSave_Click);
      this.groupBox.Controls.Add(this.lblContentBack);
      this.groupBox.Controls.Add(this.lblContentFront);
      this.groupBox.Controls.Add(this.txtContentBack);
      this.groupBox.Controls.Add(this.txtContentFront);
      this.groupBox.Controls.Add(this.rbtnBack);
      this.groupBox.Controls.Add(this.rbtnFront);
      this.groupBox.Controls.Add(this.lblIndexBack);
      this.groupBox.Controls.Add(this.txtIndexBack);
      this.groupBox.Controls.Add(this.lblIndexFront);
      this.groupBox.Controls.Add(this.txtIndexFront);
      this.groupBox.Dock = DockStyle.Top;
      this.groupBox.Location = new Point(10, 10);
      this.groupBox.Name = "groupBox";
      this.groupBox.Size = new Size(564, 243);
      this.groupBox.TabIndex = 47;
      this.groupBox.TabStop = false;
      this.lblContentBack.AutoSize = true;
      this.lblContentBack.Location = new Point(53, 190);
      this.lblContentBack.Name = "lblContentBack";
      this.lblContentBack.Size = new Size(35, 14);
      this.lblContentBack.TabIndex = 56;
      this.lblContentBack.Text = "内容";
      this.lblContentFront.AutoSize = true;
      this.lblContentFront.Location = new Point(53, 86);
      this.lblContentFront.Name = "lblContentFront";
      this.lblContentFront.Size = new Size(35, 14);
      this.lblContentFront.TabIndex = 55;
      this.lblContentFront.Text = "内容";
      this.txtContentBack.Location = new Point(91, 187);
      this.txtContentBack.Margin = new Padding(3, 2, 3, 2);
      this.txtContentBack.Name = "txtContentBack";
      this.txtContentBack.Size = new Size(442, 23);
      this.txtContentBack.TabIndex = 5;
      this.txtContentFront.Location = new Point(91, 83);
      this.txtContentFront.Margin = new Padding(3, 2, 3, 2);
      this.txtContentFront.Name = "txtContentFront";
      this.txtContentFront.Size = new Size(442, 23);
      this.txtContentFront.TabIndex = 2;
      this.rbtnBack.AutoSize = true;
      this.rbtnBack.Location = new Point(31, 153);
      this.rbtnBack.Margin = new Padding(3, 2, 3, 2);
      this.rbtnBack.Name = "rdbFromBack";
      this.rbtnBack.Size = new Size(151, 18);
      this.rbtnBack.TabIndex = 3;
      this.rbtnBack.TabStop = true;
      this.rbtnBack.Text = "从倒数第若干个开始插入";
      this.rbtnBack.UseVisualStyleBackColor = true;
      this.rbtnBack.CheckedChanged += new EventHandler(this.rbtnBack_CheckedChanged);
      this.rbtnFront.AutoSize = true;
      this.rbtnFront.Location = new Point(31, 47);
      this.rbtnFront.Margin = new Padding(3, 2, 3, 2);
      this.rbtnFront.Name = "rdbFromFront";
      this.rbtnFront.Size = new Size(151, 18);
      this.rbtnFront.TabIndex = 0;
      this.rbtnFront.TabStop = true;
      this.rbtnFront.Text = "从第若干个开始插入";
      this.rbtnFront.UseVisualStyleBackColor = true;
      this.rbtnFront.CheckedChanged += new EventHandler(this.rbtnFront_CheckedChanged);
      this.lblIndexBack.AutoSize = true;
      this.lblIndexBack.Location = new Point(278, 154);
      this.lblIndexBack.Name = "lblIndexBack";
      this.lblIndexBack.Size = new Size(63, 14);
      this.lblIndexBack.TabIndex = 49;
      this.lblIndexBack.Text = "从倒数第";
      this.txtIndexBack.Location = new Point(186, 150);
      this.txtIndexBack.Margin = new Padding(3, 2, 3, 2);
      this.txtIndexBack.Name = "txtIndexBack";
      this.txtIndexBack.Size = new Size(88, 23);
      this.txtIndexBack.TabIndex = 4;
      this.txtIndexBack.TextAlign = HorizontalAlignment.Center;
      this.lblIndexFront.AutoSize = true;
      this.lblIndexFront.Location = new Point(278, 50);
      this.lblIndexFront.Name = "lblIndexFront";
      this.lblIndexFront.Size = new Size(63, 14);
      this.lblIndexFront.TabIndex = 47;
      this.lblIndexFront.Text = "从倒数第";
      this.txtIndexFront.Location = new Point(186, 45);
      this.txtIndexFront.Margin = new Padding(3, 2, 3, 2);
      this.txtIndexFront.Name = "txtIndexFront";
      this.txtIndexFront.Size = new Size(88, 23);
      this.txtIndexFront.TabIndex = 1;
      this.txtIndexFront.TextAlign = HorizontalAlignment.Center;
      this.AutoScaleDimensions = new SizeF(7f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new Size(584, 322);
      this.Controls.Add(this.panelContainer);
      this.Font = new Font("微软雅黑", 10f);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Margin = new Padding(4, 3, 4, 3);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "快速插入";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "快速插入文件名";
      this.Load += new EventHandler(this.FrmInsert_Load);
      this.panelContainer.ResumeLayout(false);
      this.groupBox.ResumeLayout(false);
      this.groupBox.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
