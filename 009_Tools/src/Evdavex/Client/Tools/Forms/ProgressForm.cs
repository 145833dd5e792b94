using System.Drawing;
using System.Windows.Forms;
using Evdavex.Client.Tools.Extensions;
using Evdavex.Client.Tools.Localization;

namespace Evdavex.Client.Tools.Forms
{
  /// <summary>
  /// This form presents information to the user after a specific task is triggered.
  /// </summary>
  public sealed class ProgressForm : Form, IProgressForm
  {
    private readonly bool _isInfinite;

    private ProgressBar progressBar;

    private Label lblProgressText;

    #region CTor/Dtor

	/// <summary>
	/// Initializes a new instance of the <see cref="ProgressForm"/> class.
	/// </summary>
	/// <param name="getTranslation">The get translation delegate.</param>
	/// <param name="isInfinite">If true the progress will appear as marquee.</param>
	public ProgressForm(GetTranslation getTranslation, bool isInfinite)
    {
      _isInfinite = isInfinite;
      // The flag is only stored here and applied in the Load handler, after the designer has set
      // the marquee style.
      InitializeComponent();

      lblProgressText.Text = getTranslation("Lbl_ProgressText");
      Text = getTranslation("Dialog_Progress");
    }
	#endregion

    #region Properties

    /// <summary>
    /// Gets the style of the progress bar.
    /// </summary>
    internal ProgressBarStyle ProgressStyle
    {
      get { return progressBar.Style; }
    }

    /// <summary>
    /// Gets the current value of the progress bar.
    /// </summary>
    internal int ProgressValue
    {
      get { return progressBar.Value; }
    }

    /// <summary>
    /// Gets the description text of the progress form.
    /// </summary>
    internal string LabelText
    {
      get { return lblProgressText.Text; }
    }
    #endregion

	#region Methods

	/// <summary>
	/// Completes the progress and closes the form.
	/// </summary>
	public void CompleteProgress()
    {
      // UIThread lets these methods be called from a worker thread while the form runs on the UI
      // thread.
      this.UIThread(Close);
    }

	/// <summary>
	/// Sets the description text to the progress form.
	/// </summary>
	/// <param name="text">The text that should be shown in the progress form.</param>
	public void SetText(string text)
    {
      this.UIThread(delegate
      {
        lblProgressText.Text = text;
      });
    }
	#endregion


	#region Progress Methods


	/// <summary>
	/// Sets the current progress to the progress form.
	/// </summary>
	/// <param name="percentage">The percentage that should be shown in the progress bar.</param>
	public void SetPercentage(int percentage)
    {
      this.UIThread(delegate
      {
        // Values must lie within 0 to 100 once Load has set the maximum; anything outside throws.
        progressBar.Value = percentage;
      });
    }
    #endregion

    #region Event Handlers

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Handles the Load event of the ProgressForm control.
    /// </summary>
    /// <param name="sender">
    /// The source of the event. 
    /// </param>
    /// <param name="e">
    /// The <see cref="System.EventArgs"/> instance containing the event data. 
    /// </param>
    //-----------------------------------------------------------------------------
    private void ProgressForm_Load(object sender, System.EventArgs e)
    {
      if (_isInfinite)
      {
        progressBar.Style = ProgressBarStyle.Marquee;
      }
      else
      {
        progressBar.Style = ProgressBarStyle.Continuous;
        // A maximum of 100 lets SetPercentage pass percentages directly.
        progressBar.Maximum = 100;
      }
    }
    #endregion

    #region Designer

    /// <summary>
    /// Creates and lays out the controls of the form.
    /// </summary>
    private void InitializeComponent()
    {
      progressBar = new ProgressBar();
      lblProgressText = new Label();
      SuspendLayout();

      progressBar.Location = new Point(12, 25);
      progressBar.Name = "progressBar1";
      progressBar.Size = new Size(256, 23);
      progressBar.Style = ProgressBarStyle.Marquee;
      progressBar.TabIndex = 0;
      progressBar.UseWaitCursor = true;

      lblProgressText.AutoSize = true;
      lblProgressText.Location = new Point(12, 9);
      lblProgressText.Name = "lblProgressText";
      lblProgressText.Size = new Size(56, 13);
      lblProgressText.TabIndex = 1;
      lblProgressText.Text = "Working...";
      lblProgressText.UseWaitCursor = true;

      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(280, 59);
      ControlBox = false;
      Controls.Add(progressBar);
      Controls.Add(lblProgressText);
      Cursor = Cursors.WaitCursor;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Name = "ProgressForm";
      SizeGripStyle = SizeGripStyle.Hide;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Progress";
      TopMost = true;
      UseWaitCursor = true;
      Load += ProgressForm_Load;
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
}
