// Stand-in for the native Android plugin reached through UnityEngine.AndroidJavaClass (rewarded
// video, toast), which can't be had here: it writes each call and its arguments to the log and
// does nothing more.
namespace UnityEngine
{
    public class AndroidJavaClass
    {
        readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Debug.Log(className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }
    }
}
