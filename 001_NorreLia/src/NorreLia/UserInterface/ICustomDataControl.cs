/*
 * Control that saves, loads and runs against a shared Parameters object.
 */
namespace NorreLia.UserInterface
{
    public interface ICustomDataControl
    {
        void OnSave(Parameters parameters);

        void OnLoad(Parameters parameters);

        void OnRun(Parameters parameters);
    }
}
