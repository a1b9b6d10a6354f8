/*
 * Acts as a process-wide registry. Each parameter type has one static slot, written by its setX
 * method and read by the matching getX, so an object stored by one part of the program can be
 * fetched by another without being passed along. Slots start as null, and a set simply replaces
 * what is stored, so a get before any set returns null. The class also holds the current technique
 * name and five independent run-state flags (ready, paused, stopped, restart, free). Nothing here
 * validates or combines values, so call order and consistency rest with the callers.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SECMGUI
{
    /// <summary>
    /// All members are static, so every caller in the application domain shares the stored state
    /// and it lives until the process ends. Creating a TechniqueData instance gives no separate
    /// storage.
    /// </summary>
    public class TechniqueData
    {
        /// <summary>
        /// TPParameter is a class, so the slot keeps the caller's reference itself. Later edits
        /// made through that reference are seen by getTPParameter without calling the setter again.
        /// </summary>
        static private TPParameter TPInstance = null;

        /// <summary>
        /// Overwrites the slot unconditionally. Passing null clears it, and a second call drops the
        /// first object from the registry.
        /// </summary>
        static public void setTPParameter(TPParameter aInstance)
        {
            TPInstance = aInstance;
        }

        /// <summary>
        /// Returns null until setTPParameter has been called with a non-null object.
        /// </summary>
        static public TPParameter getTPParameter()
        {
            return TPInstance;
        }

        static private TPAParameter TPAInstance = null;

        static public void setTPAParameter(TPAParameter aInstance)
        {
            TPAInstance = aInstance;
        }

        static public TPAParameter getTPAParameter()
        {
            return TPAInstance;
        }

        static private SECMCCParameter SECMCCInstance = null;

        static public void setSECMCCParameter(SECMCCParameter aInstance)
        {
            SECMCCInstance = aInstance;
        }

        static public SECMCCParameter getSECMCCParameter()
        {
            return SECMCCInstance;
        }

        static private PSCCCParameter PSCCCInstance = null;

        static public void setPSCCCParameter(PSCCCParameter aInstance)
        {
            PSCCCInstance = aInstance;
        }

        static public PSCCCParameter getPSCCCParameter()
        {
            return PSCCCInstance;
        }

        static private OCVParameter OCVInstance = null;

        static public void setOCVParameter(OCVParameter aInstance)
        {
            OCVInstance = aInstance;
        }

        static public OCVParameter getOCVParameter()
        {
            return OCVInstance;
        }

        static private MCSParameter MCSInstance = null;

        static public void setMCSParameter(MCSParameter aInstance)
        {
            MCSInstance = aInstance;
        }

        static public MCSParameter getMCSParameter()
        {
            return MCSInstance;
        }

        static private IMPTParameter IMPTInstance = null;

        static public void setIMPTParameter(IMPTParameter aInstance)
        {
            IMPTInstance = aInstance;
        }

        static public IMPTParameter getIMPTParameter()
        {
            return IMPTInstance;
        }

        static private DNPVParameter DNPVInstance = null;

        static public void setDNPVParameter(DNPVParameter aInstance)
        {
            DNPVInstance = aInstance;
        }

        static public DNPVParameter getDNPVParameter()
        {
            return DNPVInstance;
        }

        static private PACParameter PACInstance = null;

        static public void setPACParameter(PACParameter aInstance)
        {
            PACInstance = aInstance;
        }

        static public PACParameter getPACParameter()
        {
            return PACInstance;
        }

        /// <summary>
        /// This slot and the DDPADefault slot further down are separate fields. setDDPAParameter
        /// leaves getDDPADefault unchanged, and the reverse also holds.
        /// </summary>
        static private DDPAParameter DDPAInstance = null;

        static public void setDDPAParameter(DDPAParameter aInstance)
        {
            DDPAInstance = aInstance;
        }

        static public DDPAParameter getDDPAParameter()
        {
            return DDPAInstance;
        }

        static private NPVParameter NPVInstance = null;

        static public void setNPVParameter(NPVParameter aInstance)
        {
            NPVInstance = aInstance;
        }

        static public NPVParameter getNPVParameter()
        {
            return NPVInstance;
        }

        static private ACVParameter ACVInstance = null;

        static public void setACVParameter(ACVParameter aInstance)
        {
            ACVInstance = aInstance;
        }

        static public ACVParameter getACVParameter()
        {
            return ACVInstance;
        }

        static private DPVParameter DPVInstance = null;

        static public void setDPVParameter(DPVParameter aInstance)
        {
            DPVInstance = aInstance;
        }

        static public DPVParameter getDPVParameter()
        {
            return DPVInstance;
        }

        static private DPAParameter DPAInstance = null;

        static public void setDPAParameter(DPAParameter aInstance)
        {
            DPAInstance = aInstance;
        }

        static public DPAParameter getDPAParameter()
        {
            return DPAInstance;
        }

        static private CAParameter CAInstance = null;

        static public void setCAParameter(CAParameter aInstance)
        {
            CAInstance = aInstance;
        }

        static public CAParameter getCAParameter()
        {
            return CAInstance;
        }

        static private LSVParameter LSVInstance = null;

        static public void setLSVParameter(LSVParameter aInstance)
        {
            LSVInstance = aInstance;
        }

        static public LSVParameter getLSVParameter()
        {
            return LSVInstance;
        }

        static private CVParameter CVInstance = null;

        static public void setCVParameter(CVParameter aInstance)
        {
            CVInstance = aInstance;
        }

        static public CVParameter getCVParameter()
        {
            return CVInstance;
        }

        static private CPParameter CPInstance = null;

        static public void setCPParameter(CPParameter aInstance)
        {
            CPInstance = aInstance;
        }

        static public CPParameter getCPParameter()
        {
            return CPInstance;
        }

        /// <summary>
        /// Uses the same slot pattern as the parameter types but is typed and named IRData, so its
        /// accessors are setIRData and getIRData rather than a ...Parameter pair.
        /// </summary>
        static private IRData IRInstance = null;

        static public void setIRData(IRData aInstance)
        {
            IRInstance = aInstance;
        }

        static public IRData getIRData()
        {
            return IRInstance;
        }

        /// <summary>
        /// Kept apart from the PAC slot above. setPACUParameter and setPACParameter write different
        /// fields, and each getter sees only its own.
        /// </summary>
        static private PACUParameter PACUInstance = null;

        static public void setPACUParameter(PACUParameter aInstance)
        {
            PACUInstance = aInstance;
        }

        static public PACUParameter getPACUParameter()
        {
            return PACUInstance;
        }

        static private ITCParameter ITCInstance = null;

        static public void setITCParameter(ITCParameter aInstance)
        {
            ITCInstance = aInstance;
        }

        static public ITCParameter getITCParameter()
        {
            return ITCInstance;
        }

        static private IPADParameter IPADInstance = null;

        static public void setIPADParameter(IPADParameter aInstance)
        {
            IPADInstance = aInstance;
        }

        static public IPADParameter getIPADParameter()
        {
            return IPADInstance;
        }

        static private IMPParameter IMPInstance = null;

        static public void setIMPParameter(IMPParameter aInstance)
        {
            IMPInstance = aInstance;
        }

        static public IMPParameter getIMPParameter()
        {
            return IMPInstance;
        }

        static private BEParameter BEInstance = null;

        static public void setBEParameter(BEParameter aInstance)
        {
            BEInstance = aInstance;
        }

        static public BEParameter getBEParameter()
        {
            return BEInstance;
        }

        static private SECMAParameter SECMAInstance = null;

        static public void setSECMAParameter(SECMAParameter aInstance)
        {
            SECMAInstance = aInstance;
        }

        static public SECMAParameter getSECMAParameter()
        {
            return SECMAInstance;
        }

        /// <summary>
        /// Starts as an empty string rather than null, so getTechName returns a non-null string
        /// unless setTechName is given null. No check ties this name to which parameter slots are
        /// filled.
        /// </summary>
        static private String TechniqueName = "";

        static public void setTechName(String aName)
        {
            TechniqueName = aName;
        }

        static public String getTechName()
        {
            return TechniqueName;
        }

        /// <summary>
        /// The five flags are separate fields with separate setters, and no setter changes another
        /// flag. A caller that moves from one state to another, such as from running to stopped,
        /// must set each affected flag itself.
        /// </summary>
        static private bool ready = false;

        /// <summary>
        /// Reads and writes here are plain static field accesses with no lock or volatile, so any
        /// ordering between threads must come from the callers.
        /// </summary>
        static public void setReady(bool aReady)
        {
            ready = aReady;
        }

        static public bool getReady()
        {
            return ready;
        }

        static private bool paused = false;

        static public void setPaused(bool aPaused)
        {
            paused = aPaused;
        }

        static public bool getPaused()
        {
            return paused;
        }

        /// <summary>
        /// Starts true while ready and paused start false. Before any setter runs, the flags
        /// therefore read as stopped, not ready and not paused.
        /// </summary>
        static private bool stopped = true;

        static public void setStopped(bool aStopped)
        {
            stopped = aStopped;
        }

        static public bool getStopped()
        {
            return stopped;
        }

        /// <summary>
        /// Starts false and keeps whatever value it is given until set again. A reader that treats
        /// it as a one-time request must call setRestart(false) itself, or it will still see true
        /// on the next read.
        /// </summary>
        static private bool restart = false;

        static public void setRestart(bool aRestart)
        {
            restart = aRestart;
        }

        static public bool getRestart()
        {
            return restart;
        }

        /// <summary>
        /// Starts true; stopped is the only other flag that begins true.
        /// </summary>
        static private bool free = true;

        static public void setFree(bool aFree)
        {
            free = aFree;
        }

        static public bool getFree()
        {
            return free;
        }

        /// <summary>
        /// Separate from the SECMPDefault slot below. setSECMPParameter and setSECMPDefault fill
        /// different fields, so code that needs both must set both.
        /// </summary>
        static private SECMPParameter SECMPInstance = null;

        static public void setSECMPParameter(SECMPParameter aInstance)
        {
            SECMPInstance = aInstance;
        }

        static public SECMPParameter getSECMPParameter()
        {
            return SECMPInstance;
        }

        static private MPSParameter MPSInstance = null;

        static public void setMPSParameter(MPSParameter aInstance)
        {
            MPSInstance = aInstance;
        }

        static public MPSParameter getMPSParameter()
        {
            return MPSInstance;
        }

        /// <summary>
        /// PSCCC, PSCP and PSCA are three distinct slots with their own types. Storing into one
        /// leaves the other two as they were.
        /// </summary>
        static private PSCPParameter PSCPInstance = null;

        static public void setPSCPParameter(PSCPParameter aInstance)
        {
            PSCPInstance = aInstance;
        }

        static public PSCPParameter getPSCPParameter()
        {
            return PSCPInstance;
        }

        static private PSCAParameter PSCAInstance = null;

        static public void setPSCAParameter(PSCAParameter aInstance)
        {
            PSCAInstance = aInstance;
        }

        static public PSCAParameter getPSCAParameter()
        {
            return PSCAInstance;
        }

        /// <summary>
        /// IMP, IMPT and IMPP each have their own slot and type. A get on one returns null even
        /// when another of the three has been set.
        /// </summary>
        static private IMPPParameter IMPPInstance = null;

        static public void setIMPPParameter(IMPPParameter aInstance)
        {
            IMPPInstance = aInstance;
        }

        static public IMPPParameter getIMPPParameter()
        {
            return IMPPInstance;
        }

        static private SHACVParameter SHACVInstance = null;

        static public void setSHACVParameter(SHACVParameter aInstance)
        {
            SHACVInstance = aInstance;
        }

        static public SHACVParameter getSHACVParameter()
        {
            return SHACVInstance;
        }

        static private CPCRParameter CPCRInstance = null;

        static public void setCPCRParameter(CPCRParameter aInstance)
        {
            CPCRInstance = aInstance;
        }

        static public CPCRParameter getCPCRParameter()
        {
            return CPCRInstance;
        }

        static private SWVParameter SWVInstance = null;

        static public void setSWVParameter(SWVParameter aInstance)
        {
            SWVInstance = aInstance;
        }

        static public SWVParameter getSWVParameter()
        {
            return SWVInstance;
        }

        static private CCParameter CCInstance = null;

        static public void setCCParameter(CCParameter aInstance)
        {
            CCInstance = aInstance;
        }

        static public CCParameter getCCParameter()
        {
            return CCInstance;
        }

        static private SVParameter SVInstance = null;

        static public void setSVParameter(SVParameter aInstance)
        {
            SVInstance = aInstance;
        }

        static public SVParameter getSVParameter()
        {
            return SVInstance;
        }

        // The XXXDefault slots hold the string settings of the earlier dialogs and Proc classes.

        static private ACVDefault ACVDefaultInstance = null;

        static public ACVDefault getACVDefault()
        {
            return ACVDefaultInstance;
        }

        static private BEDefault BEDefaultInstance = null;

        static public BEDefault getBEDefault()
        {
            return BEDefaultInstance;
        }

        static private CCDefault CCDefaultInstance = null;

        static public CCDefault getCCDefault()
        {
            return CCDefaultInstance;
        }

        /// <summary>
        /// The registry never creates a DDPADefault. getDDPADefault returns null until a caller
        /// supplies one through setDDPADefault.
        /// </summary>
        static private DDPADefault DDPADefaultInstance = null;

        static public void setDDPADefault(DDPADefault aInstance)
        {
            DDPADefaultInstance = aInstance;
        }

        static public DDPADefault getDDPADefault()
        {
            return DDPADefaultInstance;
        }

        static private IMPDefault IMPDefaultInstance = null;

        static public IMPDefault getIMPDefault()
        {
            return IMPDefaultInstance;
        }

        static private IMPTDefault IMPTDefaultInstance = null;

        static public IMPTDefault getIMPTDefault()
        {
            return IMPTDefaultInstance;
        }

        /// <summary>
        /// Filled only through setIPADDefault and independent of the IPADParameter slot. Replacing
        /// one does not refresh the other.
        /// </summary>
        static private IPADDefault IPADDefaultInstance = null;

        static public void setIPADDefault(IPADDefault aInstance)
        {
            IPADDefaultInstance = aInstance;
        }

        static public IPADDefault getIPADDefault()
        {
            return IPADDefaultInstance;
        }

        /// <summary>
        /// Kept apart from MCSInstance. The default object and the parameter object are set,
        /// replaced and cleared separately.
        /// </summary>
        static private MCSDefault MCSDefaultInstance = null;

        static public void setMCSDefault(MCSDefault aInstance)
        {
            MCSDefaultInstance = aInstance;
        }

        static public MCSDefault getMCSDefault()
        {
            return MCSDefaultInstance;
        }

        /// <summary>
        /// Null until setMPSDefault runs; passing null later clears it again.
        /// </summary>
        static private MPSDefault MPSDefaultInstance = null;

        static public void setMPSDefault(MPSDefault aInstance)
        {
            MPSDefaultInstance = aInstance;
        }

        static public MPSDefault getMPSDefault()
        {
            return MPSDefaultInstance;
        }

        static private PACDefault PACDefaultInstance = null;

        static public PACDefault getPACDefault()
        {
            return PACDefaultInstance;
        }

        static private PACUDefault PACUDefaultInstance = null;

        static public PACUDefault getPACUDefault()
        {
            return PACUDefaultInstance;
        }

        static private SECMADefault SECMADefaultInstance = null;

        static public SECMADefault getSECMADefault()
        {
            return SECMADefaultInstance;
        }

        /// <summary>
        /// getSECMPDefault returns whatever reference was last passed to setSECMPDefault, including
        /// null, with no fallback to the SECMP parameter slot.
        /// </summary>
        static private SECMPDefault SECMPDefaultInstance = null;

        static public void setSECMPDefault(SECMPDefault aInstance)
        {
            SECMPDefaultInstance = aInstance;
        }

        static public SECMPDefault getSECMPDefault()
        {
            return SECMPDefaultInstance;
        }

        static private SHACVDefault SHACVDefaultInstance = null;

        static public SHACVDefault getSHACVDefault()
        {
            return SHACVDefaultInstance;
        }
    }
}
