/*
 * Event arguments holding a step number and a total step count, plus the Cancel flag a handler may
 * set.
 */
using System.ComponentModel;

namespace DrariDex
{
    public class ProgressReportArgs : CancelEventArgs
    {
        protected uint m_stepNum;
        protected uint m_totalNumSteps;

        /// <summary>
        /// Both values are stored unchecked, so a total of 0 or a step past the total is accepted.
        /// </summary>
        public ProgressReportArgs(uint stepNum, uint totalNumSteps)
        {
            m_stepNum = stepNum;
            m_totalNumSteps = totalNumSteps;
            base.Cancel = false;
        }

        public uint StepNum => m_stepNum;

        public uint TotalNumSteps => m_totalNumSteps;
    }
}
