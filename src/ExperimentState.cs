/*
 * Tracks whether an experiment is stopped, running or paused, and moves between those states as
 * msg values arrive through state_migrate. Each move sets the main form's buttons, updates the
 * TechniqueData stopped and paused flags, and then sends the matching command to the form. A
 * message with no move from the current state only logs the state. is_enable_closed reads the same
 * state to report whether the experiment is idle.
 */
namespace SECMGUI
{
    public class ExperimentState{
        /// <summary>
        /// last_packet ends a run like stop, but it does not call the form's stop.
        /// </summary>
        public enum msg
        {
            run = 1,
            stop = 2,
            pause =3,
            last_packet = 4
        }
        enum state
        {
            run_state = 1,
            pause_state = 2,
            stop_state = 3,
        }

        private SECMMainForm secm_main;
        
        /// <summary>
        /// Starts stopped, which matches the button layout the constructor sets through gui_stop.
        /// </summary>
        private state current_state = state.stop_state;
        public ExperimentState(SECMMainForm main)
        {
            secm_main = main;
            gui_stop();
        }
        
        /// <summary>
        /// Moves: stop plus run goes to run and calls run; run plus pause goes to pause; run plus
        /// stop or last_packet goes to stop; pause plus run goes back to run and calls resume.
        /// Buttons are always set before the form command is sent.
        /// </summary>
        public void state_migrate(msg amsg)
        {
            System.Console.WriteLine("current "+current_state);
            switch (current_state)
            {
                case state.stop_state:
                    if(amsg == msg.run)
                    {
                        System.Console.WriteLine("migrate here");
                        current_state = state.run_state;
                        gui_run_resume();
                        send_run_cmd();
                    }
                    break;
                case state.run_state:
                    if(amsg == msg.pause)
                    {
                        current_state = state.pause_state;
                        gui_pause();
                        secm_main.pause();
                    }
                    else if(amsg == msg.stop)
                    {
                        current_state = state.stop_state;
                        gui_stop();
                        // Both ways of ending a run fetch the ir parameter, but only the stop
                        // message also calls the form's stop.
                        secm_main.get_ir_parameter();
                        secm_main.stop();
                    }
                    else if(amsg==msg.last_packet)
                    {
                        current_state = state.stop_state;
                        gui_stop();
                        secm_main.get_ir_parameter();
                    }
                    break;
                case state.pause_state:
                    // Only run leaves the paused state, so a paused experiment must be resumed
                    // before a stop message has any effect.
                    if(amsg == msg.run)
                    {
                        current_state = state.run_state;
                        gui_run_resume();
                        send_resume_cmd();
                    }
                    break;
                default:
                    break;
            }
            
            
        }

        /*get if the enb_closed is abled*/
        public bool is_enable_closed()
        {
            // True only when stopped; a running or paused experiment returns false.
            if (current_state != state.stop_state)
            {
                return false;
            }
            return true;
        }
        
        #region GUI_Ctrl
        
        private void gui_run_resume()
        {
            secm_main.set_run_button(false);
            secm_main.set_save_file_button(false);
            secm_main.set_load_file_button(false);
            secm_main.set_parameter_button(false);
            secm_main.set_technique_button(false);
            secm_main.set_stop_button(true);
            // The names are compared exactly and are case-sensitive. For example, technique IMPT
            // enables stop but leaves pause disabled, while any other name enables pause.
            if ((TechSetting.getTechData().GetTechName().Equals("IMP"))
                    || (TechSetting.getTechData().GetTechName().Equals("IMPP"))
                    || (TechSetting.getTechData().GetTechName().Equals("IMPT")))
            {
                secm_main.set_pause_button(false);
            }
            else
            {
                secm_main.set_pause_button(true);
            }
            TechniqueData.setStopped(false);
            TechniqueData.setPaused(false);
        }
        
        private void send_run_cmd()
        {
            secm_main.run();
        }
        
        private void send_resume_cmd()
        {
            secm_main.resume();
        }
        
        private void imp_run_resume()
        {
            secm_main.set_run_button(false);
            secm_main.set_save_file_button(false);
            secm_main.set_load_file_button(false);
            secm_main.set_parameter_button(false);
            secm_main.set_technique_button(false);
            secm_main.set_stop_button(true);
            secm_main.set_pause_button(false);
            TechniqueData.setStopped(false);
            TechniqueData.setPaused(false);
        }
        
        private void gui_pause()
        {
            // While paused, only run (resume) is offered. The file and parameter buttons stay
            // disabled from gui_run_resume.
            secm_main.set_pause_button(false);
            secm_main.set_run_button(true);
            secm_main.set_stop_button(false);
            TechniqueData.setPaused(true);
        }
        
        private void gui_stop()
        {
            secm_main.set_run_button(true);
            secm_main.set_save_file_button(true);
            secm_main.set_load_file_button(true);
            secm_main.set_parameter_button(true);
            secm_main.set_technique_button(true);
            secm_main.set_stop_button(false);
            secm_main.set_pause_button(false);
            // Only the stopped flag is set here; the paused flag keeps its value until the next
            // run or resume clears it.
            TechniqueData.setStopped(true);
        }
       
        #endregion
    }
}
