namespace Evdavex.Client.Tools.Forms
{
    /// <summary>
    /// Main interface for a progress form, used in Production.
    /// </summary>
    public interface IProgressForm
    {
        /// <summary>
        /// Completes the progress.
        /// </summary>
        void CompleteProgress();

        /// <summary>
        /// Sets the text.
        /// </summary>
        /// <param name="text">Text value.</param>
        void SetText(string text);

        /// <summary>
        /// Sets the progress percentage.
        /// </summary>
        /// <param name="percentage">Percentage value.</param>
        void SetPercentage(int percentage);
    }
}
