/*
 * Declares a member-less plugin type, relying wholly on MotionPluginBase.
 */
namespace MotionKinetixAcmPlugins
{
    public class PluginITrakSmallFrame : MotionPluginBase
    {
    }
}
