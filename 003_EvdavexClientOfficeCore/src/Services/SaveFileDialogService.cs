using System.Threading;
using System.Windows.Forms;
using Evdavex.Client.Common.Services;

namespace Evdavex.Client.Office.Core.Services
{
  /// <summary>
  /// Shows a dialog to save a file
  /// </summary>
  public class SaveFileDialogService : ISaveFileDialogService
  {

    private bool mDialogResult;
    private SaveFileDialog mSaveFileDialog;

    /// <summary>
    /// Default constructor
    /// </summary>
    public SaveFileDialogService()
    {
      // One dialog instance lives for the whole service, so settings and the chosen FileName carry
      // over between ShowDialog calls.
      mSaveFileDialog = new SaveFileDialog();
    }

    /// <summary>
    /// Gets or sets a value indicating whether checks, if the path exists
    /// </summary>
    /// <value><c>true</c> if the path shall be checked for existence; otherwise, <c>false</c>.</value>
    public bool CheckPathExists
    {
      get { return mSaveFileDialog.CheckPathExists; }
      set { mSaveFileDialog.CheckPathExists = value; }
    }

    /// <summary>
    /// Gets or sets the default file name extention
    /// </summary>
    public string DefaultExt
    {
      get { return mSaveFileDialog.DefaultExt; }
      set { mSaveFileDialog.DefaultExt = value; }
    }

    /// <summary>
    /// Gets or sets the file name that the user provides
    /// </summary>
    public string FileName
    {
      get { return mSaveFileDialog.FileName; }
      // After a confirmed ShowDialog this holds the full path the user picked; the value set
      // beforehand is only the initial suggestion.
      set { mSaveFileDialog.FileName = value; }
    }

    /// <summary>
    /// Gets or sets the filter that determine what types of files will be displayed in the file list box
    /// </summary>
    public string Filter
    {
      get { return mSaveFileDialog.Filter; }
      set { mSaveFileDialog.Filter = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether validates filenames
    /// </summary>
    /// <value><c>true</c> if the filenames shall be checked.; otherwise, <c>false</c>.</value>
    public bool ValidateNames
    {
      get { return mSaveFileDialog.ValidateNames; }
      set { mSaveFileDialog.ValidateNames = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether adds a file type extention to the filename
    /// </summary>
    /// <value><c>true</c> if an extension shall be added; otherwise, <c>false</c>.</value>
    public bool AddExtension
    {
      get { return mSaveFileDialog.AddExtension; }
      set { mSaveFileDialog.AddExtension = value; }
    }

    /// <summary>
    /// Gets or sets the <see cref="SaveFileDialog"/> instance
    /// </summary>
    private SaveFileDialog SaveFileDialogInstance
    {
      get { return mSaveFileDialog; }
      set { mSaveFileDialog = value; }
    }

    /// <summary>
    /// Shows the dialog in a new <see cref="Thread"/> and returns whether the user confirmed it
    /// </summary>
    /// <returns><c>true</c> if the dialog was confirmed; otherwise, <c>false</c>.</returns>
    public bool ShowDialog()
    {
      // Start a new thread
      Thread t = new Thread(OpenDialog);
      // Common file dialogs need a single-threaded apartment; the calling thread may be MTA, so
      // the dialog runs on its own STA thread set up before Start.
      t.SetApartmentState(ApartmentState.STA);
      t.Start();

      // Wait for the dialog to close
      t.Join();

      // Join makes the worker's write to mDialogResult visible here, so the value belongs to this
      // call, not an earlier one.
      return mDialogResult;
    }

    /// <summary>
    /// Opens the dialog
    /// </summary>
    private void OpenDialog()
    {
      // Runs on the worker thread; only OK counts as confirmed, so Cancel or closing the dialog
      // gives false.
      mDialogResult = (SaveFileDialogInstance.ShowDialog() == DialogResult.OK);
    }
  }
}
