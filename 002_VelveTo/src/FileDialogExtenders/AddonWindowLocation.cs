/*
 * Names three placements for an add-on window: bottom-right, right, bottom.
 */
namespace FileDialogExtenders
{
    public enum AddonWindowLocation
    {
        BottomRight,
        Right,
        Bottom
    }
}
