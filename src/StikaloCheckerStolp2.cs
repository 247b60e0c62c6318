/// <summary>
/// Starts this object's default animation the first frame the linked Stikalo reads pressed. greGor
/// then stays true, so releasing and pressing again never restarts the clip.
/// </summary>
[System.Serializable]
public class StikaloCheckerStolp2 : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject kStikalo;
    private Stikalo kStikaloSkripta;
    private bool greGor;
    public virtual void Start() {
        this.kStikaloSkripta = ((Stikalo)(this.kStikalo.GetComponent("Stikalo")));
    }
    public virtual void Update() {
        this.PreverjajStanjeStikala();
    }
    private void PreverjajStanjeStikala() {
        if (this.kStikaloSkripta.stanjeStikala) {
            if (this.greGor == false) {
                this.greGor = true;
                this.animation.Play();
            }
        }
    }
}
