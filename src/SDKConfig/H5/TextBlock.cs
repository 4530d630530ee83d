/*
 * Holds three text parts (head, body and tail) on a TextBlock, turns them into strings, and hands
 * new instances to ObjectExtensions.RegisterTarget. The static factories come in two kinds: the
 * Source ones copy Header, Title and Notes from a TextRecord into Head, Body and Tail, and the
 * Parts ones take the three strings directly in tail, head, body order. Every format method and
 * ToString reads the public properties and lays out a fixed prefix, Head, a separator, Body, a
 * second separator and Tail, taking the fixed pieces from Localization.Strings2. The Read and
 * Write methods reach the same three fields as the properties, so a value set through any of them
 * is seen by all the others.
 */
namespace AdSdk
{
    /// <summary>
    /// Adds only text state and formatting on top of EventTarget; no member here calls into the
    /// base type.
    /// </summary>
    [global::OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class TextBlock : EventTarget
    {
        /// <summary>
        /// Backing field shared by the Head property, ReadHeadA–E and WriteHeadA–F; it is null on a
        /// new instance.
        /// </summary>
        private string head;
        private string body;
        /// <summary>
        /// Backing field shared by the Tail property, ReadTailA–G and WriteTailA–D; it is null on a
        /// new instance.
        /// </summary>
        private string tail;

        /// <summary>
        /// Maps record.Header to Head, record.Title to Body and record.Notes to Tail, so Title
        /// feeds the middle slot and not the first. The object initializer finishes before
        /// RegisterTarget receives the instance, so the block is registered with all three parts
        /// already set.
        /// </summary>
        public static void PublishSource(TextRecord record)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = record.Notes,
                Head = record.Header,
                Body = record.Title
            });
        }

        /// <summary>
        /// Builds cwt() + Head + NcSGYlPS() + Body + Wf0d4HaP() + Tail. For example, Head "x", Body
        /// "y" and Tail "z" give cwt() + "x" + NcSGYlPS() + "y" + Wf0d4HaP() + "z". A null part
        /// adds nothing, because interpolation renders null as empty. FormatLayoutB–E return the
        /// same string.
        /// </summary>
        public virtual string FormatLayoutA()
        {
            return $"{Localization.Strings2.cwt()}{Head}{Localization.Strings2.NcSGYlPS()}{Body}{Localization.Strings2.Wf0d4HaP()}{Tail}";
        }
        /// <summary>
        /// Uses the same mapping as PublishSource. Each call builds its own instance, so two calls
        /// with one record pass two distinct blocks to RegisterTarget.
        /// </summary>
        public static void ReplayPublishSource(TextRecord record)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = record.Notes,
                Head = record.Header,
                Body = record.Title
            });
        }

        /// <summary>
        /// Sets head directly, with the same effect as assigning Head; WriteHeadB–F behave
        /// identically.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public void WriteHeadA(string value)
        {
            head = value;
        }

        /// <summary>
        /// Plain pass-through to tail with no checks: null and empty strings are stored as given
        /// and later render as empty in every format method.
        /// </summary>
        public string Tail
        {
            get
            {
                return tail;
            }
            set
            {
                tail = value;
            }
        }
        /// <summary>
        /// Same record-to-part mapping as PublishSource: Header to Head, Title to Body, Notes to
        /// Tail.
        /// </summary>
        public static void ForwardSource(TextRecord record)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = record.Notes,
                Head = record.Header,
                Body = record.Title
            });
        }
        /// <summary>
        /// Parameters arrive in tail, head, body order, not the head, body, tail order of the
        /// output. Because all three are strings, swapped arguments compile and put text in the
        /// wrong slot. For example, PublishParts("t", "h", "b") registers a block whose
        /// FormatLayoutA yields cwt() + "h" + NcSGYlPS() + "b" + Wf0d4HaP() + "t".
        /// </summary>
        public static void PublishParts(string tailText, string headText, string bodyText)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = tailText,
                Head = headText,
                Body = bodyText
            });
        }

        /// <summary>
        /// Same effect as WriteHeadA: overwrites head, visible at once through Head and every
        /// ReadHead method.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public void WriteHeadB(string value)
        {
            head = value;
        }

        /// <summary>
        /// Same behaviour as PublishParts, including the tail, head, body parameter order.
        /// </summary>
        public static void ReplayParts(string tailText, string headText, string bodyText)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = tailText,
                Head = headText,
                Body = bodyText
            });
        }

        /// <summary>
        /// Same mapping as PublishSource; the registered instance is always a plain TextBlock,
        /// never a subclass, so overrides of the virtual format methods never apply to it.
        /// </summary>
        public static void EmitSource(TextRecord record)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = record.Notes,
                Head = record.Header,
                Body = record.Title
            });
        }

        /// <summary>
        /// Builds o1IFoDjF() + Head + nlJmneoe() + Body + om4sGrL_() + Tail; FormatLayoutG and
        /// FormatLayoutH return the same string.
        /// </summary>
        public virtual string FormatLayoutF()
        {
            return $"{Localization.Strings2.o1IFoDjF()}{Head}{Localization.Strings2.nlJmneoe()}{Body}{Localization.Strings2.om4sGrL_()}{Tail}";
        }
        /// <summary>
        /// Same mapping as PublishSource: Header to Head, Title to Body, Notes to Tail.
        /// </summary>
        public static void DispatchSource(TextRecord record)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = record.Notes,
                Head = record.Header,
                Body = record.Title
            });
        }

        /// <summary>
        /// Same as PublishParts; the first argument becomes Tail and the second becomes Head.
        /// </summary>
        public static void ForwardParts(string tailText, string headText, string bodyText)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = tailText,
                Head = headText,
                Body = bodyText
            });
        }

        /// <summary>
        /// Same mapping as PublishSource, registering one new block per call.
        /// </summary>
        public static void QueueSource(TextRecord record)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = record.Notes,
                Head = record.Header,
                Body = record.Title
            });
        }
        /// <summary>
        /// Same as PublishParts, with the parameters in tail, head, body order.
        /// </summary>
        public static void EmitParts(string tailText, string headText, string bodyText)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = tailText,
                Head = headText,
                Body = bodyText
            });
        }
        /// <summary>
        /// Returns head as stored, which is null until a head has been set through Head or a
        /// WriteHead method.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadHeadA()
        {
            return head;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadBodyA()
        {
            return body;
        }

        /// <summary>
        /// Same output as FormatLayoutA, built from the cwt, NcSGYlPS and Wf0d4HaP pieces.
        /// </summary>
        public virtual string FormatLayoutC()
        {
            return $"{Localization.Strings2.cwt()}{Head}{Localization.Strings2.NcSGYlPS()}{Body}{Localization.Strings2.Wf0d4HaP()}{Tail}";
        }
        /// <summary>
        /// Builds mk5fDC__() + Head + hFDqjNZ8() + Body + LSTR9_CJ() + Tail; FormatLayoutJ, K and L
        /// return the same string.
        /// </summary>
        public virtual string FormatLayoutI()
        {
            return $"{Localization.Strings2.mk5fDC__()}{Head}{Localization.Strings2.hFDqjNZ8()}{Body}{Localization.Strings2.LSTR9_CJ()}{Tail}";
        }
        /// <summary>
        /// Overwrites tail, with the same effect as setting Tail; WriteTailB–D behave identically.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public void WriteTailA(string value)
        {
            tail = value;
        }

        public virtual string FormatLayoutJ()
        {
            return $"{Localization.Strings2.mk5fDC__()}{Head}{Localization.Strings2.hFDqjNZ8()}{Body}{Localization.Strings2.LSTR9_CJ()}{Tail}";
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        public void WriteTailB(string value)
        {
            tail = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadBodyB()
        {
            return body;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadBodyC()
        {
            return body;
        }

        /// <summary>
        /// Leaves all three fields null. The static factories fill them through the property
        /// setters in the initializer right after construction.
        /// </summary>
        public TextBlock()
        {
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        public void WriteTailC(string value)
        {
            tail = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadBodyD()
        {
            return body;
        }

        /// <summary>
        /// Returns tail unchanged; ReadTailB–G are identical.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadTailA()
        {
            return tail;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadHeadB()
        {
            return head;
        }
        /// <summary>
        /// Builds RQTs84OL() + Head + cws() + Body + cKg0hmfa() + Tail; FormatLayoutN, O and P
        /// return the same string.
        /// </summary>
        public virtual string FormatLayoutM()
        {
            return $"{Localization.Strings2.RQTs84OL()}{Head}{Localization.Strings2.cws()}{Body}{Localization.Strings2.cKg0hmfa()}{Tail}";
        }
        /// <summary>
        /// Same as PublishParts; the block is fully populated before it is registered.
        /// </summary>
        public static void DispatchParts(string tailText, string headText, string bodyText)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = tailText,
                Head = headText,
                Body = bodyText
            });
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadTailB()
        {
            return tail;
        }
        /// <summary>
        /// Sets body, with the same effect as assigning Body; WriteBodyB and WriteBodyC behave
        /// identically.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public void WriteBodyA(string value)
        {
            body = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadHeadC()
        {
            return head;
        }

        /// <summary>
        /// Plain pass-through to body; every format method reads it here, so a value written
        /// through WriteBodyA–C shows up in the next formatted string.
        /// </summary>
        public string Body
        {
            get
            {
                return body;
            }
            set
            {
                body = value;
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadTailC()
        {
            return tail;
        }
        /// <summary>
        /// Same as PublishParts, with the parameters in tail, head, body order.
        /// </summary>
        public static void StoreParts(string tailText, string headText, string bodyText)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = tailText,
                Head = headText,
                Body = bodyText
            });
        }

        public virtual string FormatLayoutK()
        {
            return $"{Localization.Strings2.mk5fDC__()}{Head}{Localization.Strings2.hFDqjNZ8()}{Body}{Localization.Strings2.LSTR9_CJ()}{Tail}";
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        public void WriteBodyB(string value)
        {
            body = value;
        }

        /// <summary>
        /// Same mapping as PublishSource: Header to Head, Title to Body, Notes to Tail.
        /// </summary>
        public static void NotifySource(TextRecord record)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = record.Notes,
                Head = record.Header,
                Body = record.Title
            });
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void WriteBodyC(string value)
        {
            body = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadHeadE()
        {
            return head;
        }

        /// <summary>
        /// Same output as FormatLayoutF.
        /// </summary>
        public virtual string FormatLayoutG()
        {
            return $"{Localization.Strings2.o1IFoDjF()}{Head}{Localization.Strings2.nlJmneoe()}{Body}{Localization.Strings2.om4sGrL_()}{Tail}";
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadTailE()
        {
            return tail;
        }

        /// <summary>
        /// Builds nDo75uY_() + Head + ZrqkkeQo() + Body + X3ZJjCxF() + Tail. FormatLayoutQ, R and S
        /// return the same string, so interpolating a TextBlock into a string gives their text too.
        /// </summary>
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Some other Method in the Method group getting skipped.")]
        public override string ToString()
        {
            return $"{Localization.Strings2.nDo75uY_()}{Head}{Localization.Strings2.ZrqkkeQo()}{Body}{Localization.Strings2.X3ZJjCxF()}{Tail}";
        }

        /// <summary>
        /// Same output as FormatLayoutA.
        /// </summary>
        public virtual string FormatLayoutB()
        {
            return $"{Localization.Strings2.cwt()}{Head}{Localization.Strings2.NcSGYlPS()}{Body}{Localization.Strings2.Wf0d4HaP()}{Tail}";
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadBodyE()
        {
            return body;
        }

        /// <summary>
        /// Same output as FormatLayoutM.
        /// </summary>
        public virtual string FormatLayoutN()
        {
            return $"{Localization.Strings2.RQTs84OL()}{Head}{Localization.Strings2.cws()}{Body}{Localization.Strings2.cKg0hmfa()}{Tail}";
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadHeadD()
        {
            return head;
        }

        public virtual string FormatLayoutO()
        {
            return $"{Localization.Strings2.RQTs84OL()}{Head}{Localization.Strings2.cws()}{Body}{Localization.Strings2.cKg0hmfa()}{Tail}";
        }
        /// <summary>
        /// Same as PublishParts; each call registers a separate new block.
        /// </summary>
        public static void QueueParts(string tailText, string headText, string bodyText)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = tailText,
                Head = headText,
                Body = bodyText
            });
        }

        /// <summary>
        /// Plain pass-through to head with no checks; it supplies the first variable part of every
        /// formatted string.
        /// </summary>
        public string Head
        {
            get
            {
                return head;
            }
            set
            {
                head = value;
            }
        }
        /// <summary>
        /// Same output as FormatLayoutA.
        /// </summary>
        public virtual string FormatLayoutD()
        {
            return $"{Localization.Strings2.cwt()}{Head}{Localization.Strings2.NcSGYlPS()}{Body}{Localization.Strings2.Wf0d4HaP()}{Tail}";
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadBodyF()
        {
            return body;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadTailD()
        {
            return tail;
        }
        /// <summary>
        /// Same mapping as PublishSource: Header to Head, Title to Body, Notes to Tail.
        /// </summary>
        public static void RelaySource(TextRecord record)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = record.Notes,
                Head = record.Header,
                Body = record.Title
            });
        }

        /// <summary>
        /// Same output as ToString.
        /// </summary>
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Some other Method in the Method group getting skipped.")]
        public virtual string FormatLayoutQ()
        {
            return $"{Localization.Strings2.nDo75uY_()}{Head}{Localization.Strings2.ZrqkkeQo()}{Body}{Localization.Strings2.X3ZJjCxF()}{Tail}";
        }

        /// <summary>
        /// Same output as ToString.
        /// </summary>
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Some other Method in the Method group getting skipped.")]
        public virtual string FormatLayoutR()
        {
            return $"{Localization.Strings2.nDo75uY_()}{Head}{Localization.Strings2.ZrqkkeQo()}{Body}{Localization.Strings2.X3ZJjCxF()}{Tail}";
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadBodyG()
        {
            return body;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void WriteHeadC(string value)
        {
            head = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void WriteHeadD(string value)
        {
            head = value;
        }

        /// <summary>
        /// Same output as ToString.
        /// </summary>
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Some other Method in the Method group getting skipped.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
        public virtual string FormatLayoutS()
        {
            return $"{Localization.Strings2.nDo75uY_()}{Head}{Localization.Strings2.ZrqkkeQo()}{Body}{Localization.Strings2.X3ZJjCxF()}{Tail}";
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        public void WriteHeadE(string value)
        {
            head = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadTailF()
        {
            return tail;
        }

        /// <summary>
        /// Same output as FormatLayoutM.
        /// </summary>
        public virtual string FormatLayoutP()
        {
            return $"{Localization.Strings2.RQTs84OL()}{Head}{Localization.Strings2.cws()}{Body}{Localization.Strings2.cKg0hmfa()}{Tail}";
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadBodyH()
        {
            return body;
        }
        /// <summary>
        /// Same as PublishParts, with the parameters in tail, head, body order.
        /// </summary>
        public static void SubmitParts(string tailText, string headText, string bodyText)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = tailText,
                Head = headText,
                Body = bodyText
            });
        }

        /// <summary>
        /// Same output as FormatLayoutF.
        /// </summary>
        public virtual string FormatLayoutH()
        {
            return $"{Localization.Strings2.o1IFoDjF()}{Head}{Localization.Strings2.nlJmneoe()}{Body}{Localization.Strings2.om4sGrL_()}{Tail}";
        }

        /// <summary>
        /// Same output as FormatLayoutI.
        /// </summary>
        public virtual string FormatLayoutL()
        {
            return $"{Localization.Strings2.mk5fDC__()}{Head}{Localization.Strings2.hFDqjNZ8()}{Body}{Localization.Strings2.LSTR9_CJ()}{Tail}";
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void WriteTailD(string value)
        {
            tail = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadBodyI()
        {
            return body;
        }
        /// <summary>
        /// Same mapping as PublishSource; each call passes a new instance to RegisterTarget.
        /// </summary>
        public static void SubmitSource(TextRecord record)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = record.Notes,
                Head = record.Header,
                Body = record.Title
            });
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadTailG()
        {
            return tail;
        }
        /// <summary>
        /// Same as PublishParts, with the parameters in tail, head, body order.
        /// </summary>
        public static void BroadcastParts(string tailText, string headText, string bodyText)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = tailText,
                Head = headText,
                Body = bodyText
            });
        }

        /// <summary>
        /// Same mapping as PublishSource: Header to Head, Title to Body, Notes to Tail.
        /// </summary>
        public static void BroadcastSource(TextRecord record)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = record.Notes,
                Head = record.Header,
                Body = record.Title
            });
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void WriteHeadF(string value)
        {
            head = value;
        }

        /// <summary>
        /// Same as PublishParts; the first argument becomes Tail.
        /// </summary>
        public static void NotifyParts(string tailText, string headText, string bodyText)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = tailText,
                Head = headText,
                Body = bodyText
            });
        }

        /// <summary>
        /// Same mapping as PublishSource, registering one new block per call.
        /// </summary>
        public static void StoreSource(TextRecord record)
        {
            ObjectExtensions.RegisterTarget<TextBlock>(new TextBlock()
            {
                Tail = record.Notes,
                Head = record.Header,
                Body = record.Title
            });
        }

        /// <summary>
        /// Same output as FormatLayoutA.
        /// </summary>
        public virtual string FormatLayoutE()
        {
            return $"{Localization.Strings2.cwt()}{Head}{Localization.Strings2.NcSGYlPS()}{Body}{Localization.Strings2.Wf0d4HaP()}{Tail}";
        }
    }
}
