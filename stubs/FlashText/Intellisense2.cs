// Stand-in for FlashText's formula completion, which no registry serves. Only the toolbar's unused
// Init creates one; it holds nothing.
namespace FlashText.formula
{
    public class Intellisense2
    {
    }
}
