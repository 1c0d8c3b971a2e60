/*
 * Outcome of a special approval step: an error flag, its message and an interaction form result,
 * all set through the single constructor, which has no parameterless alternative.
 */
using Kingdee.BOS.Core.Interaction;

namespace Kingdee.K3.SCM.Core.CRE
{
    public class SpecialApproveResult
    {
        public bool isError { get; set; }
        public string errorMessage { get; set; }
        public InteractionFormResult interactionFormResult { get; set; }

        public SpecialApproveResult(bool isErrors, string errorMessages, InteractionFormResult interactionFormResults) {
            this.isError = isErrors;
            this.errorMessage = errorMessages;
            this.interactionFormResult = interactionFormResults;
        }
    }
}
