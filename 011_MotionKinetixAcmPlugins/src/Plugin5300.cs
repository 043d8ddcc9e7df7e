/*
 * Declares a plugin type that adds no members, relying entirely on MotionPluginBase.
 */
namespace MotionKinetixAcmPlugins {
    public class Plugin5300 : MotionPluginBase {
    }
}
