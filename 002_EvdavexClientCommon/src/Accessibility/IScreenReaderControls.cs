/*
 * Marker interfaces that group screen reader controls by kind; none adds members.
 */
namespace Evdavex.Client.Common.Accessibility
{
    public interface ITextBox : IScreenReaderControl
    {
    }

    public interface IButton : IScreenReaderControl
    {
    }

    public interface ICheckBox : IScreenReaderControl
    {
    }

    public interface IDateTimePicker : IScreenReaderControl
    {
    }
}
