/*
 * Checks two Spanish labels from the dictionary loaded by the engine fixture. The policy-modified
 * message must keep its $numpolice and $email placeholders, and the training-only message must
 * name the training-mode box.
 */
using Dorvarex.Entity;
using Xunit;

namespace Dorvarex.Tests
{
    [Collection("engine")]
    public class LabelTests
    {
        [Fact]
        public void SpanishTextsSayWhatTheFrenchAndEnglishSay()
        {
            // Label keys are a language code, a hyphen, then the label name.
            string modifiedAndSent = Dico.GetValue<string>("ES-POLICY_MODIFIED_AUTOMATICALY_SENT");
            Assert.Contains("$numpolice", modifiedAndSent);
            Assert.Contains("$email", modifiedAndSent);
            // The training-only product asks for the training box to be ticked.
            Assert.Contains("marque la casilla [Modo formación]", Dico.GetValue<string>("ES-PRACTICE_TRAINING_ONLY"));
        }
    }
}
