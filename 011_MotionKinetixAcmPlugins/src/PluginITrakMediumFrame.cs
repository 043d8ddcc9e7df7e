/*
 * Declares a plugin type whose behavior comes wholly from MotionPluginBase, adding no members.
 */
namespace MotionKinetixAcmPlugins {
    public class PluginITrakMediumFrame : MotionPluginBase {
    }
}
