/*
 * Declares a plugin type with no members of its own, inheriting everything from MotionPluginBase.
 */
namespace MotionKinetixAcmPlugins {
    public class Plugin5500 : MotionPluginBase {
    }
}
