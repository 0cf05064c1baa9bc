/*
 * Bound input control exposing value, default, null rule, label, change event and Check
 * validation.
 */
namespace NorreLia.UserInterface
{
    public interface IControl
    {
        object Value { get; set; }

        object Default { get; set; }

        bool AllowNull { get; set; }

        bool Bind { get; set; }

        string Label { get; set; }

        event ValueChangedEventHandler ValueChanged;

        bool Check();
    }
}
