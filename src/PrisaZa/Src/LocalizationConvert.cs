/*
 * Picks a display string for the device language and provides one persistent object on which
 * coroutines run. LocalizationConvert reads Application.systemLanguage on every call and switches
 * over it. It starts from a default entry in Strings.StringTable and replaces it only when the
 * language has its own case: three methods do this for the dialog entries and one for the label
 * entries. CoroutineManager keeps a single shared static instance, created lazily by any Ensure*
 * method or by the Instance property on a new GameObject that is kept across scene loads. Its
 * start and halt methods forward to Unity's coroutine calls on that component, and whichever
 * creator runs first fixes the object's name.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using System.Reflection;

namespace AdSdk
{
  /// <summary>
  /// Static-only helper with no state of its own; each method reads the language anew, so a change
  /// in the language Unity reports shows up on the next call without any reset.
  /// </summary>
  [OPS.Obfuscator.Attribute.NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
  [OPS.Obfuscator.Attribute.NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
  public class LocalizationConvert
  {

    /// <summary>
    /// Returns the dialog string for Application.systemLanguage. The default is fetched first so
    /// that any SystemLanguage value without a case below, such as Unknown, ChineseSimplified or
    /// ChineseTraditional, still gets a string. Japanese replaces it with DialogJapanese(), while
    /// Unknown returns DialogDefault() unchanged.
    /// </summary>
    public static string GetLocalizedText()
    {
      // Read once per call and not cached, so the result follows whatever Unity reports at the
      // moment of the call.
      SystemLanguage lang = Application.systemLanguage;

      string dialogText = "";
        // This value survives to the return whenever the switch matches no case, so it has to be
        // set before the switch.
        dialogText = Strings.StringTable.DialogDefault();


      // Each case overwrites the default and breaks, and no case falls through, so at most one
      // StringTable call after the default decides the result. Adding a language means adding a
      // case here and a matching StringTable member.
      switch (lang)
      {
        case SystemLanguage.Afrikaans: dialogText = Strings.StringTable.DialogAfrikaans(); break;
        case SystemLanguage.Arabic: dialogText =  Strings.StringTable.DialogArabic(); break;
        case SystemLanguage.Basque: dialogText = Strings.StringTable.DialogBasque(); break;
        case SystemLanguage.Belarusian: dialogText = Strings.StringTable.DialogBelarusian(); break;
        case SystemLanguage.Bulgarian: dialogText = Strings.StringTable.DialogBulgarian(); break;
        case SystemLanguage.Catalan: dialogText = Strings.StringTable.DialogCatalan(); break;
        case SystemLanguage.Chinese: dialogText = Strings.StringTable.DialogChinese(); break;
        case SystemLanguage.Czech: dialogText = Strings.StringTable.DialogCzech(); break;
        case SystemLanguage.Danish: dialogText = Strings.StringTable.DialogDanish(); break;
        case SystemLanguage.Dutch: dialogText = Strings.StringTable.DialogDutch(); break;
        case SystemLanguage.English: dialogText = Strings.StringTable.DialogEnglish(); break;
        case SystemLanguage.Estonian: dialogText = Strings.StringTable.DialogEstonian(); break;
        case SystemLanguage.Faroese: dialogText = Strings.StringTable.DialogFaroese(); break;
        case SystemLanguage.Finnish: dialogText = Strings.StringTable.DialogFinnish(); break;
        case SystemLanguage.French: dialogText = Strings.StringTable.DialogFrench(); break;
        case SystemLanguage.German: dialogText = Strings.StringTable.DialogGerman(); break;
        case SystemLanguage.Greek: dialogText = Strings.StringTable.DialogGreek(); break;
        case SystemLanguage.Hebrew: dialogText = Strings.StringTable.DialogHebrew(); break;
        case SystemLanguage.Hungarian: dialogText = Strings.StringTable.DialogHungarian(); break;
        case SystemLanguage.Icelandic: dialogText = Strings.StringTable.DialogIcelandic(); break;
        case SystemLanguage.Indonesian: dialogText = Strings.StringTable.DialogIndonesian(); break;
        case SystemLanguage.Italian: dialogText = Strings.StringTable.DialogItalian(); break;
        case SystemLanguage.Japanese: dialogText = Strings.StringTable.DialogJapanese(); break;
        case SystemLanguage.Korean: dialogText = Strings.StringTable.DialogKorean(); break;
        case SystemLanguage.Latvian: dialogText = Strings.StringTable.DialogLatvian(); break;
        case SystemLanguage.Lithuanian: dialogText = Strings.StringTable.DialogLithuanian(); break;
        case SystemLanguage.Norwegian: dialogText = Strings.StringTable.DialogNorwegian(); break;
        case SystemLanguage.Polish: dialogText = Strings.StringTable.DialogPolish(); break;
        case SystemLanguage.Portuguese: dialogText = Strings.StringTable.DialogPortuguese(); break;
        case SystemLanguage.Romanian: dialogText = Strings.StringTable.DialogRomanian(); break;
        case SystemLanguage.Russian: dialogText = Strings.StringTable.DialogRussian(); break;
        case SystemLanguage.SerboCroatian: dialogText = Strings.StringTable.DialogSerboCroatian(); break;
        case SystemLanguage.Slovak: dialogText = Strings.StringTable.DialogSlovak(); break;
        case SystemLanguage.Slovenian: dialogText = Strings.StringTable.DialogSlovenian(); break;
        case SystemLanguage.Spanish: dialogText = Strings.StringTable.DialogSpanish(); break;
        case SystemLanguage.Swedish: dialogText = Strings.StringTable.DialogSwedish(); break;
        case SystemLanguage.Thai: dialogText = Strings.StringTable.DialogThai(); break;
        case SystemLanguage.Turkish: dialogText = Strings.StringTable.DialogTurkish(); break;
        case SystemLanguage.Ukrainian: dialogText = Strings.StringTable.DialogUkrainian(); break;
        case SystemLanguage.Hindi: dialogText = Strings.StringTable.DialogHindi(); break;
        case SystemLanguage.Vietnamese: dialogText = Strings.StringTable.DialogVietnamese(); break;
      }
      // The result is either the default or the value from the one matching case.
      return dialogText;
    }


    /// <summary>
    /// Uses the same language-to-dialog mapping as GetLocalizedText, case for case, so both return
    /// the same string for the same device language. A change to one mapping has to be copied to
    /// the other to keep them in step.
    /// </summary>
    public static string GetLocalizedTextAlt()
    {
      SystemLanguage lang = Application.systemLanguage;
      string dialogText = "";
        // The default is taken before the switch, as in GetLocalizedText, for languages that have
        // no case.
        dialogText = Strings.StringTable.DialogDefault();

      switch (lang)
      {
        case SystemLanguage.Afrikaans: dialogText = Strings.StringTable.DialogAfrikaans(); break;
        case SystemLanguage.Arabic: dialogText =  Strings.StringTable.DialogArabic(); break;
        case SystemLanguage.Basque: dialogText = Strings.StringTable.DialogBasque(); break;
        case SystemLanguage.Belarusian: dialogText = Strings.StringTable.DialogBelarusian(); break;
        case SystemLanguage.Bulgarian: dialogText = Strings.StringTable.DialogBulgarian(); break;
        case SystemLanguage.Catalan: dialogText = Strings.StringTable.DialogCatalan(); break;
        case SystemLanguage.Chinese: dialogText = Strings.StringTable.DialogChinese(); break;
        case SystemLanguage.Czech: dialogText = Strings.StringTable.DialogCzech(); break;
        case SystemLanguage.Danish: dialogText = Strings.StringTable.DialogDanish(); break;
        case SystemLanguage.Dutch: dialogText = Strings.StringTable.DialogDutch(); break;
        case SystemLanguage.English: dialogText = Strings.StringTable.DialogEnglish(); break;
        case SystemLanguage.Estonian: dialogText = Strings.StringTable.DialogEstonian(); break;
        case SystemLanguage.Faroese: dialogText = Strings.StringTable.DialogFaroese(); break;
        case SystemLanguage.Finnish: dialogText = Strings.StringTable.DialogFinnish(); break;
        case SystemLanguage.French: dialogText = Strings.StringTable.DialogFrench(); break;
        case SystemLanguage.German: dialogText = Strings.StringTable.DialogGerman(); break;
        case SystemLanguage.Greek: dialogText = Strings.StringTable.DialogGreek(); break;
        case SystemLanguage.Hebrew: dialogText = Strings.StringTable.DialogHebrew(); break;
        case SystemLanguage.Hungarian: dialogText = Strings.StringTable.DialogHungarian(); break;
        case SystemLanguage.Icelandic: dialogText = Strings.StringTable.DialogIcelandic(); break;
        case SystemLanguage.Indonesian: dialogText = Strings.StringTable.DialogIndonesian(); break;
        case SystemLanguage.Italian: dialogText = Strings.StringTable.DialogItalian(); break;
        case SystemLanguage.Japanese: dialogText = Strings.StringTable.DialogJapanese(); break;
        case SystemLanguage.Korean: dialogText = Strings.StringTable.DialogKorean(); break;
        case SystemLanguage.Latvian: dialogText = Strings.StringTable.DialogLatvian(); break;
        case SystemLanguage.Lithuanian: dialogText = Strings.StringTable.DialogLithuanian(); break;
        case SystemLanguage.Norwegian: dialogText = Strings.StringTable.DialogNorwegian(); break;
        case SystemLanguage.Polish: dialogText = Strings.StringTable.DialogPolish(); break;
        case SystemLanguage.Portuguese: dialogText = Strings.StringTable.DialogPortuguese(); break;
        case SystemLanguage.Romanian: dialogText = Strings.StringTable.DialogRomanian(); break;
        case SystemLanguage.Russian: dialogText = Strings.StringTable.DialogRussian(); break;
        case SystemLanguage.SerboCroatian: dialogText = Strings.StringTable.DialogSerboCroatian(); break;
        case SystemLanguage.Slovak: dialogText = Strings.StringTable.DialogSlovak(); break;
        case SystemLanguage.Slovenian: dialogText = Strings.StringTable.DialogSlovenian(); break;
        case SystemLanguage.Spanish: dialogText = Strings.StringTable.DialogSpanish(); break;
        case SystemLanguage.Swedish: dialogText = Strings.StringTable.DialogSwedish(); break;
        case SystemLanguage.Thai: dialogText = Strings.StringTable.DialogThai(); break;
        case SystemLanguage.Turkish: dialogText = Strings.StringTable.DialogTurkish(); break;
        case SystemLanguage.Ukrainian: dialogText = Strings.StringTable.DialogUkrainian(); break;
        case SystemLanguage.Hindi: dialogText = Strings.StringTable.DialogHindi(); break;
        case SystemLanguage.Vietnamese: dialogText = Strings.StringTable.DialogVietnamese(); break;
      }
      return dialogText;
    }




    /// <summary>
    /// A third method with the identical dialog mapping and default. It also starts from
    /// DialogDefault() and overwrites the value only on a matching case, so its result equals that
    /// of the other two dialog methods.
    /// </summary>
    public static string GetLocalizedTextFallback()
    {
      SystemLanguage lang = Application.systemLanguage;

      string dialogText = "";
        dialogText = Strings.StringTable.DialogDefault();


      // Same cases as the other dialog methods. Case order is irrelevant because a switch on an
      // enum value jumps straight to the matching label, so Hindi and Vietnamese sitting last
      // changes nothing.
      switch (lang)
      {
        case SystemLanguage.Afrikaans: dialogText = Strings.StringTable.DialogAfrikaans(); break;
        case SystemLanguage.Arabic: dialogText =  Strings.StringTable.DialogArabic(); break;
        case SystemLanguage.Basque: dialogText = Strings.StringTable.DialogBasque(); break;
        case SystemLanguage.Belarusian: dialogText = Strings.StringTable.DialogBelarusian(); break;
        case SystemLanguage.Bulgarian: dialogText = Strings.StringTable.DialogBulgarian(); break;
        case SystemLanguage.Catalan: dialogText = Strings.StringTable.DialogCatalan(); break;
        case SystemLanguage.Chinese: dialogText = Strings.StringTable.DialogChinese(); break;
        case SystemLanguage.Czech: dialogText = Strings.StringTable.DialogCzech(); break;
        case SystemLanguage.Danish: dialogText = Strings.StringTable.DialogDanish(); break;
        case SystemLanguage.Dutch: dialogText = Strings.StringTable.DialogDutch(); break;
        case SystemLanguage.English: dialogText = Strings.StringTable.DialogEnglish(); break;
        case SystemLanguage.Estonian: dialogText = Strings.StringTable.DialogEstonian(); break;
        case SystemLanguage.Faroese: dialogText = Strings.StringTable.DialogFaroese(); break;
        case SystemLanguage.Finnish: dialogText = Strings.StringTable.DialogFinnish(); break;
        case SystemLanguage.French: dialogText = Strings.StringTable.DialogFrench(); break;
        case SystemLanguage.German: dialogText = Strings.StringTable.DialogGerman(); break;
        case SystemLanguage.Greek: dialogText = Strings.StringTable.DialogGreek(); break;
        case SystemLanguage.Hebrew: dialogText = Strings.StringTable.DialogHebrew(); break;
        case SystemLanguage.Hungarian: dialogText = Strings.StringTable.DialogHungarian(); break;
        case SystemLanguage.Icelandic: dialogText = Strings.StringTable.DialogIcelandic(); break;
        case SystemLanguage.Indonesian: dialogText = Strings.StringTable.DialogIndonesian(); break;
        case SystemLanguage.Italian: dialogText = Strings.StringTable.DialogItalian(); break;
        case SystemLanguage.Japanese: dialogText = Strings.StringTable.DialogJapanese(); break;
        case SystemLanguage.Korean: dialogText = Strings.StringTable.DialogKorean(); break;
        case SystemLanguage.Latvian: dialogText = Strings.StringTable.DialogLatvian(); break;
        case SystemLanguage.Lithuanian: dialogText = Strings.StringTable.DialogLithuanian(); break;
        case SystemLanguage.Norwegian: dialogText = Strings.StringTable.DialogNorwegian(); break;
        case SystemLanguage.Polish: dialogText = Strings.StringTable.DialogPolish(); break;
        case SystemLanguage.Portuguese: dialogText = Strings.StringTable.DialogPortuguese(); break;
        case SystemLanguage.Romanian: dialogText = Strings.StringTable.DialogRomanian(); break;
        case SystemLanguage.Russian: dialogText = Strings.StringTable.DialogRussian(); break;
        case SystemLanguage.SerboCroatian: dialogText = Strings.StringTable.DialogSerboCroatian(); break;
        case SystemLanguage.Slovak: dialogText = Strings.StringTable.DialogSlovak(); break;
        case SystemLanguage.Slovenian: dialogText = Strings.StringTable.DialogSlovenian(); break;
        case SystemLanguage.Spanish: dialogText = Strings.StringTable.DialogSpanish(); break;
        case SystemLanguage.Swedish: dialogText = Strings.StringTable.DialogSwedish(); break;
        case SystemLanguage.Thai: dialogText = Strings.StringTable.DialogThai(); break;
        case SystemLanguage.Turkish: dialogText = Strings.StringTable.DialogTurkish(); break;
        case SystemLanguage.Ukrainian: dialogText = Strings.StringTable.DialogUkrainian(); break;
        case SystemLanguage.Hindi: dialogText = Strings.StringTable.DialogHindi(); break;
        case SystemLanguage.Vietnamese: dialogText = Strings.StringTable.DialogVietnamese(); break;
      }
      return dialogText;
    }



    /// <summary>
    /// Label counterpart of the dialog methods. It uses the same default-then-override pattern over
    /// the Label* entries and covers the same set of languages as cases.
    /// </summary>
    public static string GetLocalizedLabel()
    {
      SystemLanguage lang = Application.systemLanguage;

      // Unlike the dialog methods, the default is assigned directly in the declaration. It is also
      // what English and Hindi return, because their cases call LabelDefault().
      string dialogText = Strings.StringTable.LabelDefault();
      switch (lang)
      {
        case SystemLanguage.Afrikaans: dialogText = Strings.StringTable.LabelAfrikaans(); break;
        case SystemLanguage.Arabic: dialogText = Strings.StringTable.LabelArabic(); break;
        case SystemLanguage.Basque: dialogText = Strings.StringTable.LabelBasque(); break;
        case SystemLanguage.Belarusian: dialogText = Strings.StringTable.LabelBelarusian(); break;
        case SystemLanguage.Bulgarian: dialogText = Strings.StringTable.LabelBulgarian(); break;
        case SystemLanguage.Catalan: dialogText = Strings.StringTable.LabelCatalan(); break;
        case SystemLanguage.Chinese: dialogText = Strings.StringTable.LabelChinese(); break;
        case SystemLanguage.Czech: dialogText = Strings.StringTable.LabelCzech(); break;
        case SystemLanguage.Danish: dialogText = Strings.StringTable.LabelDanish(); break;
        case SystemLanguage.Dutch: dialogText = Strings.StringTable.LabelDutch(); break;
        // English maps to LabelDefault() rather than a dedicated entry, so an English device gets
        // the same label as an unlisted language.
        case SystemLanguage.English: dialogText = Strings.StringTable.LabelDefault(); break;
        case SystemLanguage.Estonian: dialogText = Strings.StringTable.LabelEstonian(); break;
        case SystemLanguage.Faroese: dialogText = Strings.StringTable.LabelFaroese(); break;
        case SystemLanguage.Finnish: dialogText = Strings.StringTable.LabelFinnish(); break;
        case SystemLanguage.French: dialogText = Strings.StringTable.LabelFrench(); break;
        case SystemLanguage.German: dialogText = Strings.StringTable.LabelGerman(); break;
        case SystemLanguage.Greek: dialogText = Strings.StringTable.LabelGreek(); break;
        case SystemLanguage.Hebrew: dialogText = Strings.StringTable.LabelHebrew(); break;
        case SystemLanguage.Hungarian: dialogText = Strings.StringTable.LabelHungarian(); break;
        case SystemLanguage.Icelandic: dialogText = Strings.StringTable.LabelIcelandic(); break;
        case SystemLanguage.Indonesian: dialogText = Strings.StringTable.LabelIndonesian(); break;
        case SystemLanguage.Italian: dialogText = Strings.StringTable.LabelItalian(); break;
        case SystemLanguage.Japanese: dialogText = Strings.StringTable.LabelJapanese(); break;
        case SystemLanguage.Korean: dialogText = Strings.StringTable.LabelKorean(); break;
        case SystemLanguage.Latvian: dialogText = Strings.StringTable.LabelLatvian(); break;
        case SystemLanguage.Lithuanian: dialogText = Strings.StringTable.LabelLithuanian(); break;
        case SystemLanguage.Norwegian: dialogText = Strings.StringTable.LabelNorwegian(); break;
        case SystemLanguage.Polish: dialogText = Strings.StringTable.LabelPolish(); break;
        case SystemLanguage.Portuguese: dialogText = Strings.StringTable.LabelPortuguese(); break;
        case SystemLanguage.Romanian: dialogText = Strings.StringTable.LabelRomanian(); break;
        case SystemLanguage.Russian: dialogText = Strings.StringTable.LabelRussian(); break;
        case SystemLanguage.SerboCroatian: dialogText = Strings.StringTable.LabelSerboCroatian(); break;
        case SystemLanguage.Slovak: dialogText = Strings.StringTable.LabelSlovak(); break;
        case SystemLanguage.Slovenian: dialogText = Strings.StringTable.LabelSlovenian(); break;
        case SystemLanguage.Spanish: dialogText = Strings.StringTable.LabelSpanish(); break;
        case SystemLanguage.Swedish: dialogText = Strings.StringTable.LabelSwedish(); break;
        case SystemLanguage.Thai: dialogText = Strings.StringTable.LabelThai(); break;
        case SystemLanguage.Turkish: dialogText = Strings.StringTable.LabelTurkish(); break;
        case SystemLanguage.Ukrainian: dialogText = Strings.StringTable.LabelUkrainian(); break;
        // Hindi also maps to LabelDefault(), so Hindi and Unknown both return LabelDefault(),
        // while Vietnamese gets LabelVietnamese().
        case SystemLanguage.Hindi: dialogText = Strings.StringTable.LabelDefault(); break;
        case SystemLanguage.Vietnamese: dialogText = Strings.StringTable.LabelVietnamese(); break;
      }
      return dialogText;
    }
  }


  /// <summary>
  /// MonoBehaviour that hosts coroutines for code that is not itself a component. Because its
  /// GameObject is marked DontDestroyOnLoad, routines started here keep running across scene loads
  /// until they finish, are stopped, or the object is destroyed.
  /// </summary>
  [OPS.Obfuscator.Attribute.NotObfuscatedCause("Class: Obfuscation of MonoBehaviours in Third Party Assemblies got deactivated by settings.")]
  [OPS.Obfuscator.Attribute.NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
  [OPS.Obfuscator.Attribute.NotObfuscatedCause("Namespace: Obfuscation of MonoBehaviours in Third Party Assemblies got deactivated by settings.")]
  [OPS.Obfuscator.Attribute.NotObfuscatedCause("Class: Obfuscation of MonoBehaviours in Third Party Assemblies got deactivated by settings.")]
  [OPS.Obfuscator.Attribute.NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
  [OPS.Obfuscator.Attribute.NotObfuscatedCause("Namespace: Obfuscation of MonoBehaviours in Third Party Assemblies got deactivated by settings.")]
  public class CoroutineManager : MonoBehaviour
  {
    /// <summary>
    /// The one shared instance behind every Ensure* method and the Instance property. Comparisons
    /// with null go through UnityEngine.Object equality, so once the GameObject is destroyed this
    /// field compares equal to null and the next access builds a fresh object. Awake never writes
    /// this field; only the lazy creators do.
    /// </summary>
    private static CoroutineManager instance;

    /// <summary>
    /// Empty. The component is obtained from AddComponent, as the creators below do, not by calling
    /// this constructor with new.
    /// </summary>
    public CoroutineManager()
    {
    }

    /// <summary>
    /// Stops every coroutine started on this component through any Start* method. Routines running
    /// on other MonoBehaviours are untouched.
    /// </summary>
    public void HaltAllRoutines()
    {
      base.StopAllCoroutines();
    }

    /// <summary>
    /// Runs the routine on this persistent component and discards the Coroutine handle. The only
    /// way to stop this single routine later is to pass the same IEnumerator object to HaltRoutine
    /// or one of the other single-routine halt methods.
    /// </summary>
    public void StartRoutine(IEnumerator routine)
    {
      base.StartCoroutine(routine);
    }

    /// <summary>
    /// Same effect as HaltAllRoutines; every parameterless halt method here calls
    /// StopAllCoroutines.
    /// </summary>
    public void StopAllTasks()
    {
      base.StopAllCoroutines();
    }

    /// <summary>
    /// Lazily creates the shared runner. If none exists, it makes a new GameObject, keeps it across
    /// scene loads, adds this component and stores it. A second call finds the field set and
    /// returns the same component without creating anything.
    /// </summary>
    public static CoroutineManager EnsureInstance()
    {
      if (instance == null)
      {
        // Name passed to the constructor; the next line sets RunnerName() again, so the final name
        // equals RunnerName().
        GameObject gameObject = new GameObject(Strings.StringTable.RunnerName());
        gameObject.name = Strings.StringTable.RunnerName();
        // Without this the object would be destroyed on the next scene load, ending its coroutines
        // and leaving the field comparing equal to null.
        DontDestroyOnLoad(gameObject);
        // AddComponent runs Awake before this assignment. During the first creation Awake
        // therefore still sees instance as null and keeps the object, and the field is set only
        // after that.
        instance = gameObject.AddComponent<CoroutineManager>();
      }

      // The same component is returned to every caller while the object lives.
      return instance;
    }

    /// <summary>
    /// Same as StartRoutine: the routine runs on this component and no handle is returned.
    /// </summary>
    public void StartTrackedRoutine(IEnumerator routine)
    {
      base.StartCoroutine(routine);
    }

    /// <summary>
    /// Called by Unity when the component is added. If a shared instance already exists, the whole
    /// GameObject carrying this new component is destroyed, so a second CoroutineManager added
    /// anywhere does not survive past its Awake. Destroy is deferred until later in the frame
    /// rather than taking effect immediately.
    /// </summary>
    [OPS.Obfuscator.Attribute.NotObfuscatedCause("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
    [OPS.Obfuscator.Attribute.NotObfuscatedCause("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
    private void Awake()
    {
      // During the creators' own AddComponent call the field is still null here, so the freshly
      // created runner is not destroyed by this check.
      if (instance != null)
      {
        // Destroys gameObject rather than only this component, so any other components on that
        // object go with it.
        Destroy(gameObject);
      }
    }

    /// <summary>
    /// Stops all coroutines on this component, like HaltAllRoutines.
    /// </summary>
    public void HaltAllTasks()
    {
      base.StopAllCoroutines();
    }

    /// <summary>
    /// Same lazy creation as EnsureInstance but with different names: the constructor gets
    /// RunnerNameC(), and the name is then overwritten with RunnerLabelC(). If any other creator
    /// ran first, the existing object is returned with its earlier name and no C-named object is
    /// made.
    /// </summary>
    public static CoroutineManager EnsureInstanceNamed()
    {
      if (instance == null)
      {
        // This name lasts only until the next line replaces it with RunnerLabelC().
        GameObject gameObject = new GameObject(Strings.StringTable.RunnerNameC());
        gameObject.name = Strings.StringTable.RunnerLabelC();
        DontDestroyOnLoad(gameObject);
        instance = gameObject.AddComponent<CoroutineManager>();
      }

      return instance;
    }

    /// <summary>
    /// Stops all coroutines on this component.
    /// </summary>
    public void HaltAllJobs()
    {
      base.StopAllCoroutines();
    }

    /// <summary>
    /// Property form of EnsureInstance, with the same RunnerName() naming and lazy creation.
    /// Reading it may create and name the shared object if no creator has run yet.
    /// </summary>
    public static CoroutineManager Instance
    {
      get
      {
        // Creation happens only on the first read or after the object was destroyed; every other
        // read just returns the field.
        if (instance == null)
        {
          GameObject gameObject = new GameObject(Strings.StringTable.RunnerName());
          gameObject.name = Strings.StringTable.RunnerName();
          DontDestroyOnLoad(gameObject);
          instance = gameObject.AddComponent<CoroutineManager>();
        }

        return instance;
      }
    }

    /// <summary>
    /// StopCoroutine with an IEnumerator stops only a routine that was started on this component
    /// with that same enumerator object. Calling the iterator method again and passing the new
    /// enumerator matches nothing, and the running routine keeps going.
    /// </summary>
    public void HaltRoutine(IEnumerator routine)
    {
      base.StopCoroutine(routine);
    }

    /// <summary>
    /// Stops all coroutines on this component.
    /// </summary>
    public void StopEverything()
    {
      base.StopAllCoroutines();
    }

    /// <summary>
    /// Lazy creator that constructs the object with RunnerNameA() and then renames it
    /// RunnerLabelA(); EnsureInstanceFallback does exactly the same.
    /// </summary>
    public static CoroutineManager EnsureInstanceAt()
    {
      if (instance == null)
      {
        GameObject gameObject = new GameObject(Strings.StringTable.RunnerNameA());
        gameObject.name = Strings.StringTable.RunnerLabelA();
        DontDestroyOnLoad(gameObject);
        instance = gameObject.AddComponent<CoroutineManager>();
      }

      return instance;
    }

    /// <summary>
    /// Lazy creator with the B pair: constructed with RunnerNameB() and renamed RunnerLabelB().
    /// Like the others, it returns any instance that already exists without renaming it.
    /// </summary>
    public static CoroutineManager EnsureInstanceOf()
    {
      if (instance == null)
      {
        GameObject gameObject = new GameObject(Strings.StringTable.RunnerNameB());
        gameObject.name = Strings.StringTable.RunnerLabelB();
        DontDestroyOnLoad(gameObject);
        instance = gameObject.AddComponent<CoroutineManager>();
      }

      return instance;
    }

    /// <summary>
    /// Stops all coroutines on this component.
    /// </summary>
    public void HaltAllWork()
    {
      base.StopAllCoroutines();
    }

    /// <summary>
    /// Starts the routine here, as StartRoutine does.
    /// </summary>
    public void StartWorker(IEnumerator routine)
    {
      base.StartCoroutine(routine);
    }

    /// <summary>
    /// Stops one routine by its enumerator object, as HaltRoutine does.
    /// </summary>
    public void HaltWorker(IEnumerator routine)
    {
      base.StopCoroutine(routine);
    }

    /// <summary>
    /// Starts the routine immediately, like StartRoutine: its body runs up to the first yield
    /// during this call, and nothing here queues it.
    /// </summary>
    public void StartQueuedRoutine(IEnumerator routine)
    {
      base.StartCoroutine(routine);
    }

    /// <summary>
    /// Also calls StartCoroutine on this component. The routine still runs on Unity's main thread
    /// and is resumed according to its yield instructions.
    /// </summary>
    public void StartBackgroundRoutine(IEnumerator routine)
    {
      base.StartCoroutine(routine);
    }

    /// <summary>
    /// Stops one routine by its enumerator object.
    /// </summary>
    public void HaltSequence(IEnumerator routine)
    {
      base.StopCoroutine(routine);
    }

    /// <summary>
    /// Stops all coroutines on this component.
    /// </summary>
    public void StopAllSequences()
    {
      base.StopAllCoroutines();
    }

    /// <summary>
    /// Stops one routine by its enumerator object.
    /// </summary>
    public void HaltTask(IEnumerator routine)
    {
      base.StopCoroutine(routine);
    }

    /// <summary>
    /// Starts the routine here; the part of its body before the first yield runs during this call.
    /// </summary>
    public void StartTask(IEnumerator routine)
    {
      base.StartCoroutine(routine);
    }

    /// <summary>
    /// Lazy creator with the RunnerName() naming, matching EnsureInstance and Instance.
    /// </summary>
    public static CoroutineManager EnsureSingleton()
    {
      if (instance == null)
      {
        GameObject gameObject = new GameObject(Strings.StringTable.RunnerName());
        gameObject.name = Strings.StringTable.RunnerName();
        DontDestroyOnLoad(gameObject);
        instance = gameObject.AddComponent<CoroutineManager>();
      }

      return instance;
    }

    /// <summary>
    /// Starts the routine right away like the other Start* methods; any delay comes only from the
    /// routine's own yields.
    /// </summary>
    public void StartDeferredRoutine(IEnumerator routine)
    {
      base.StartCoroutine(routine);
    }

    /// <summary>
    /// Lazy creator with the RunnerName() naming, same as EnsureInstance.
    /// </summary>
    public static CoroutineManager EnsureInstanceDefault()
    {
      if (instance == null)
      {
        GameObject gameObject = new GameObject(Strings.StringTable.RunnerName());
        gameObject.name = Strings.StringTable.RunnerName();
        DontDestroyOnLoad(gameObject);
        instance = gameObject.AddComponent<CoroutineManager>();
      }

      return instance;
    }

    /// <summary>
    /// Lazy creator with the A pair, same as EnsureInstanceAt. Whichever creator runs first decides
    /// the single object's name for its whole life. For instance, calling EnsureInstanceFallback
    /// and then Instance yields one object named RunnerLabelA().
    /// </summary>
    public static CoroutineManager EnsureInstanceFallback()
    {
      if (instance == null)
      {
        // The constructor name is replaced on the next line by RunnerLabelA().
        GameObject gameObject = new GameObject(Strings.StringTable.RunnerNameA());
        gameObject.name = Strings.StringTable.RunnerLabelA();
        DontDestroyOnLoad(gameObject);
        instance = gameObject.AddComponent<CoroutineManager>();
      }

      // Returns the shared component, whether it was created here or earlier.
      return instance;
    }
  }

}
