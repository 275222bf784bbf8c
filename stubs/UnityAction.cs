// Stand-in for Unity's events.
namespace UnityEngine.Events;
public delegate void UnityAction();
