/*
 * Container lifecycle: start, run, save, check, report a failing control; shared Prefix.
 */
namespace NorreLia.UserInterface
{
    public interface IContainerControl
    {
        void OnStart();

        void OnRun();

        void OnSave();

        bool OnChecked();

        void OnCheckError(IControl iControl);

        string Prefix { get; set; }
    }
}
