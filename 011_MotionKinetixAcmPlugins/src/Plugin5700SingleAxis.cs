/*
 * Adds no members: this plugin type uses MotionPluginBase unchanged.
 */
namespace MotionKinetixAcmPlugins
{
    public class Plugin5700SingleAxis : MotionPluginBase
    {
    }
}
