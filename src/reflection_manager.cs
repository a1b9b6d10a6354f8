/*
 * Creates forms and experiment controllers by name through reflection, and returns null instead of
 * throwing when the type can't be found, created or cast.
 */
using System;
using System.Windows.Forms;

namespace SECMGUI
{
    class reflection_manager
    {
        /// <summary>
        /// 反射方式获取界面
        /// </summary>
        public static Form get_parameter_form(string para_name)
        {
            Form ret_form = null;
            Type type;
            // The type name is SECMGUI, the given name and a language suffix, so "X" looks up
            // SECMGUI.X_EN in English mode and SECMGUI.X_CH otherwise; an unknown name gives a
            // null type, and CreateInstance then throws into the empty catch.
            if (ALLConfig.current_language == ALLConfig.language_mode.EN)
            {
                type = Type.GetType("SECMGUI." + para_name + "_EN");
            }
            else
            {
                type = Type.GetType("SECMGUI." + para_name + "_CH");
            }
            try
            {
                object o = Activator.CreateInstance(type);
                ret_form = (Form)o;

            }
            catch (Exception)
            {

            }

            return ret_form;
        }

        public static ExpControl get_experiment(string experiment_name)
        {
            ExpControl ret_exp = null;
            Type type;
            type = Type.GetType("SECMGUI." + experiment_name + "Control");


            try
            {
                object o = Activator.CreateInstance(type);
                ret_exp = (ExpControl)o;

            }
            catch (Exception)
            {

            }

            return ret_exp;
        }
    }
}
