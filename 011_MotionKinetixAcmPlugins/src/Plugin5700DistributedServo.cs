/*
 * Declares a distributed servo plugin type with no added members over MotionPluginBase.
 */
namespace MotionKinetixAcmPlugins {
    public class Plugin5700DistributedServo : MotionPluginBase {
    }
}
