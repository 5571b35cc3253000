// Stand-in for the Everyplay recording service: only whether a recording runs, which the host
// starts and stops. Nothing is recorded.
public static class Everyplay
{
    static bool recording;

    public static bool IsRecording() { return recording; }
    public static void StartRecording() { recording = true; }
    public static void StopRecording() { recording = false; }
}
