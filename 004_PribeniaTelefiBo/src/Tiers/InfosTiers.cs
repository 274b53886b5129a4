/*
 * Groups family situation, housing situation, sector and profession reference entries into one
 * plain holder.
 */
namespace Pribenia.Telefi.Bo.Tiers
{
    public class InfosTiers
    {
        public SituationFamiliale SituationFamiliale { get; set; }
        public SituationImmo SituationImmo { get; set; }
        public Secteur Secteur { get; set; }
        public Profession Profession { get; set; }
    }
}
