// Stand-in for the Firebase SDK's namespaces: the SDK imports Firebase, Firebase.Messaging and
// Firebase.Crashlytics but calls nothing in them. A namespace only exists with a type in it, so each holds
// its library's main class, empty.
namespace Firebase { internal static class FirebaseApp { } }
namespace Firebase.Messaging { internal static class FirebaseMessaging { } }
namespace Firebase.Crashlytics { internal static class Crashlytics { } }
