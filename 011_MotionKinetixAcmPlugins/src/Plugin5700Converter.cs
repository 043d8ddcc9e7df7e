/*
 * Declares an empty plugin type; all its behavior comes from MotionPluginBase.
 */
namespace MotionKinetixAcmPlugins
{
    public class Plugin5700Converter : MotionPluginBase
    {
    }
}
