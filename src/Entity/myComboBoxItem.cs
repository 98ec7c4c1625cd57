/*
 * Pairs display Text with an arbitrary Value; ToString returns only Text.
 */
namespace Dorvarex.Entity
{
    public class myComboBoxItem
{

    public string Text { get; set; }
    public object Value { get; set; }

    public override string ToString()
    {
        return Text;
    }

    }
}
