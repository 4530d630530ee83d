/*
 * Holds a value with its unit, an offset and a note, and renders them as text through patterns
 * from Localization.Strings2. Each Format method passes Value, Unit, Offset and Note, in that
 * order, as arguments 0 to 3 to string.Format, so every pattern may reference only those four
 * indexes. Several methods share a pattern: short, compact, default and verbose are each reused by
 * more than one method.
 */
using OPS.Obfuscator.Attribute;
using UnityEngine;

namespace AdSdk
{
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class Measurement
    {
        public double Value;

        public string Unit;

        public double Offset;

        public string Note;

        /// <summary>
        /// A null Unit or Note formats as empty text, but a pattern indexing past 3 throws
        /// FormatException.
        /// </summary>
        public string FormatDefault() => string.Format(Localization.Strings2.DefaultPattern(), Value, Unit, Offset, Note);

        public string FormatCompact() => string.Format(Localization.Strings2.CompactPattern(), Value, Unit, Offset, Note);

        public string FormatShort() => string.Format(Localization.Strings2.ShortPattern(), Value, Unit, Offset, Note);

        public string FormatLong() => string.Format(Localization.Strings2.LongPattern(), Value, Unit, Offset, Note);

        public string FormatRow() => string.Format(Localization.Strings2.ShortPattern(), Value, Unit, Offset, Note);

        public string FormatDense() => string.Format(Localization.Strings2.CompactPattern(), Value, Unit, Offset, Note);

        public string FormatVerbose() => string.Format(Localization.Strings2.VerbosePattern(), Value, Unit, Offset, Note);

        public string FormatPlain() => string.Format(Localization.Strings2.DefaultPattern(), Value, Unit, Offset, Note);

        public string FormatTabular() => string.Format(Localization.Strings2.ShortPattern(), Value, Unit, Offset, Note);

        public string FormatWide() => string.Format(Localization.Strings2.VerbosePattern(), Value, Unit, Offset, Note);

        public string FormatGrid() => string.Format(Localization.Strings2.ShortPattern(), Value, Unit, Offset, Note);

        /// <summary>
        /// The fields stay public and writable, so each Format call reads their current values.
        /// </summary>
        public Measurement(double value, string unit, double offset, string note)
        {
            Value = value;
            Unit = unit;
            Offset = offset;
            Note = note;
        }

        public string FormatFull() => string.Format(Localization.Strings2.VerbosePattern(), Value, Unit, Offset, Note);

        public string FormatBrief() => string.Format(Localization.Strings2.ShortPattern(), Value, Unit, Offset, Note);
    }
}
