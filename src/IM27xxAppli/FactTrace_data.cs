/*
 * One record of channel 1 and channel 2 values plus the fields under the Fan Data heading. All
 * values except the integer No are strings. The class has no logic, so any parsing or formatting
 * is left to the code that fills and reads it.
 */
namespace IM27xxAppli
{
    public class FactTrace_data
    {
        /// <summary>
        /// No is the only numeric property; Time and every value below are strings that stay null
        /// until set.
        /// </summary>
        public int No { get; set; }            
        public string Time { get; set; }        
        
        
        // ch1 Test data
        public string Stat_ch1 { get; set; }    
        public string C_ch1 { get; set; }        
        public string D_ch1 { get; set; }
        public string Vm_ch1 { get; set; }
        public string Im_ch1 { get; set; }            
        public string Em1_ch1 { get; set; }        
        public string Em2_ch1 { get; set; }        
        public string OS1_ch1 { get; set; }
        public string OS2_ch1 { get; set; }    
        /// <summary>
        /// Each channel's OC group has one Dac field and three Ad groups (Ad1 to Ad3), each with
        /// Bef, Smp and Alw variants, which makes ten OC fields per channel.
        /// </summary>
        public string Dac_OC_ch1 { get; set; }           
        public string Ad1Bef_OC_ch1 { get; set; }           
        public string Ad1Smp_OC_ch1 { get; set; }            
        public string Ad1Alw_OC_ch1 { get; set; }      
        public string Ad2Bef_OC_ch1 { get; set; }      
        public string Ad2Smp_OC_ch1 { get; set; }      
        public string Ad2Alw_OC_ch1 { get; set; }      
        public string Ad3Bef_OC_ch1 { get; set; }      
        public string Ad3Smp_OC_ch1 { get; set; }        
        public string Ad3Alw_OC_ch1 { get; set; }           

        // ch2 Test data
        public string Stat_ch2 { get; set; }
        /// <summary>
        /// The ch2 block repeats the ch1 block name for name with the _ch2 suffix, so a field added
        /// to one channel needs its twin in the other.
        /// </summary>
        public string C_ch2 { get; set; }
        public string D_ch2 { get; set; }
        public string Vm_ch2 { get; set; }
        public string Im_ch2 { get; set; }
        public string Em1_ch2 { get; set; }
        public string Em2_ch2 { get; set; }
        public string OS1_ch2 { get; set; }
        public string OS2_ch2 { get; set; }
        public string Dac_OC_ch2 { get; set; }
        public string Ad1Bef_OC_ch2 { get; set; }
        public string Ad1Smp_OC_ch2 { get; set; }
        public string Ad1Alw_OC_ch2 { get; set; }
        public string Ad2Bef_OC_ch2 { get; set; }
        public string Ad2Smp_OC_ch2 { get; set; }
        public string Ad2Alw_OC_ch2 { get; set; } 
        public string Ad3Bef_OC_ch2 { get; set; }
        public string Ad3Smp_OC_ch2 { get; set; }
        public string Ad3Alw_OC_ch2 { get; set; }

        // Fan Data
        public string TmprPcb_ch1 { get; set; }
        public string TmprDie_ch1 { get; set; }
        public string TmprPcb_ch2 { get; set; }
        public string TmprDie_ch2 { get; set; }
        public string FanCycle { get; set; }
    }
}
