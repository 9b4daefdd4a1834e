/*
 * Holds one shared integer constant: a list view line height of 35.
 */
namespace access.track.Controls
{
    public class ControlSetting
    {
        public const int ListViewLineHeight = 35;
    }
}
