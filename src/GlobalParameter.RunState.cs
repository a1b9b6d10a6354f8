/*
 * Static run-time fields that any code can reach through the partial GlobalParameter class.
 */
namespace SECMGUI
{
    partial class GlobalParameter
    {
        public static IRData irdata;
        public static ExperimentState experiment_state;
        public static float Xmax;
    }
}
