/*
 * Holds one record of text fields plus an amount, a rating and a published flag, each kept in a
 * private field behind a plain get/set property. ToString joins all nine values into one string,
 * putting a label fetched from Localization.Strings2 before each value. Nothing is validated and
 * no call order is required.
 */
namespace AdSdk {
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class TextRecord {
    private string header;

    private double amount;

    private string title;

    private string author;

    private string summary;

    private string notes;

    private string category;

    private float rating;

    private bool isPublished;

    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Some other Method in the Method group getting skipped.")]
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
    public override string ToString() {
        // Label strings from Strings2 and the property values are joined in a fixed order. Amount,
        // Rating and IsPublished go through string.Format with format strings from Strings2, using
        // the current culture. A null text property adds nothing to the result. The ZUkkEQeR label
        // is used both before Amount and before Rating.
        return Localization.Strings2.zAa2zEuz() + Header + Localization.Strings2.ZUkkEQeR() + string.Format(Localization.Strings2.H6K1vNuR(), Amount) + Localization.Strings2.yuGvF1LN() + Title + Localization.Strings2.mIy0ipKP() + Author + Localization.Strings2.qrrd9FGz() + Summary + Localization.Strings2.cN0aPICU() + Notes + Localization.Strings2.cxr() + Category + Localization.Strings2.ZUkkEQeR() + string.Format(Localization.Strings2.KVcTUPVa(), Rating) + string.Format(Localization.Strings2.KkHNyM94(), IsPublished);
    }

    /// <summary>
    /// Text fields start null, Amount and Rating start at zero, and IsPublished starts false.
    /// </summary>
    public TextRecord() {
    }

    /// <summary>
    /// Only Header is set here. The other members keep their defaults.
    /// </summary>
    public TextRecord(string header) {
        Header = header;
    }

    /// <summary>
    /// Each setter stores the value unchanged, so null or empty text is accepted.
    /// </summary>
    public string Header {
        get {
            return header;
        }
        set {
            header = value;
        }
    }

    public double Amount {
        get {
            return amount;
        }
        set {
            amount = value;
        }
    }

    public string Title {
        get {
            return title;
        }
        set {
            title = value;
        }
    }

    public string Author {
        get {
            return author;
        }
        set {
            author = value;
        }
    }

    public string Summary {
        get {
            return summary;
        }
        set {
            summary = value;
        }
    }

    public string Notes {
        get {
            return notes;
        }
        set {
            notes = value;
        }
    }

    public string Category {
        get {
            return category;
        }
        set {
            category = value;
        }
    }

    public float Rating {
        get {
            return rating;
        }
        set {
            rating = value;
        }
    }

    /// <summary>
    /// Stays false until it is set.
    /// </summary>
    public bool IsPublished {
        get {
            return isPublished;
        }
        set {
            isPublished = value;
        }
    }
    }
}
