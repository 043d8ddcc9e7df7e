/*
 * Declares an empty plugin type that inherits everything from MotionPluginBase.
 */
namespace MotionKinetixAcmPlugins
{
    public class Plugin5700DualAxis : MotionPluginBase
    {
    }
}
