/// <summary>
/// Hides or shows the first three children of this object together by switching their renderers;
/// Nevidni turns them off and Vidni turns them on, so at least three children must exist.
/// </summary>
[System.Serializable]
public class Srapneli : UnityEngine.MonoBehaviour {
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void Nevidni() {
        this.transform.GetChild(0).renderer.enabled = false;
        this.transform.GetChild(1).renderer.enabled = false;
        this.transform.GetChild(2).renderer.enabled = false;
    }
    public virtual void Vidni() {
        this.transform.GetChild(0).renderer.enabled = true;
        this.transform.GetChild(1).renderer.enabled = true;
        this.transform.GetChild(2).renderer.enabled = true;
    }
}
