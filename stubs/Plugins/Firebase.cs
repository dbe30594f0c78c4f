// Stand-in for the Firebase Messaging plug-in: the scripts only name its namespace in a using.
namespace Firebase.Messaging
{
    public static class FirebaseMessaging
    {
    }
}
