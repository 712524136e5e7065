/*
 * One row of a wizard's navigation table: a step with the steps Next and Previous lead to. Rows
 * are matched against a step with ==, which compares only the row's own step.
 */
using System;

namespace Wizard
{
    public class WizardTransaction
    {
        private WizardStep m_ThisStep;
        private WizardStep m_NextStep;
        private WizardStep m_PrevStep;

        public WizardTransaction(WizardStep step, WizardStep nextStep, WizardStep prevStep)
        {
            m_NextStep = nextStep;
            m_PrevStep = prevStep;
            m_ThisStep = step;
        }

        /// <summary>
        /// A null transaction throws NullReferenceException when m_ThisStep is read.
        /// </summary>
        public static Boolean operator == (WizardTransaction transaction, WizardStep step)
        {
            if (step == transaction.m_ThisStep)
                return true;

            return false;
        }

        public static Boolean operator != (WizardTransaction transaction, WizardStep step)
        {
            return !(transaction == step);
        }


        public WizardStep NextStep
        {
            get { return m_NextStep; }
        }

        public WizardStep PrevStep
        {
            get { return m_PrevStep; }
        }
    }
}
