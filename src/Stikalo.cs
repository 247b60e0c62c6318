/// <summary>
/// Acts as a pressure switch: objects named Glava, NogePodaljsek, Skatla, SpicastaKrogla or
/// SpicastaKroglaTop pressing its trigger set the public stanjeStikala flag, which the
/// StikaloChecker classes poll every frame. stevecStiskov counts the overlapping objects, so the
/// switch releases only when the last one leaves. The texture offset moves to 0.5 while pressed and
/// back to 0 on release.
/// </summary>
[System.Serializable]
public class Stikalo : UnityEngine.MonoBehaviour {
    public bool stanjeStikala;
    private GlobalneSpremenljivke kGlobalneSpremenljivke;
    private NogePodaljsek kNogePodaljsek;
    private AudioKontroler kAudio;
    /// <summary>
    /// Enter adds one and Exit subtracts one for each listed object. Example: with Glava and Skatla
    /// on it the count is 2; when Glava leaves it is 1 and the switch stays pressed; when Skatla
    /// leaves it is 0 and the switch releases.
    /// </summary>
    private int stevecStiskov;
    public virtual void Update() {
    }
    public virtual void Start() {
        this.kGlobalneSpremenljivke = ((GlobalneSpremenljivke)(UnityEngine.GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke")));
        this.kNogePodaljsek = ((NogePodaljsek)(UnityEngine.GameObject.Find("NogePodaljsek").GetComponent("NogePodaljsek")));
        this.kAudio = ((AudioKontroler)(UnityEngine.GameObject.Find("AudioKontroler").GetComponent("AudioKontroler")));
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider other) {
        if ((((other.gameObject.name == "Glava" || other.gameObject.name == "NogePodaljsek") || other.gameObject.name == "Skatla") || other.gameObject.name == "SpicastaKrogla") || other.gameObject.name == "SpicastaKroglaTop") {
            this.stevecStiskov += 1;
            if (other.gameObject.name == "NogePodaljsek") {
                // naStikalu in GlobalneSpremenljivke tracks only NogePodaljsek and is cleared when
                // that object exits, even if others still hold the switch down.
                this.kGlobalneSpremenljivke.naStikalu = true;
            }
            // The STIKALO sound plays only on the change from released to pressed, not when a
            // second object lands on a switch that is already held.
            if (!this.stanjeStikala) {
                this.kAudio.Predvajaj(this.kAudio.STIKALO);
            }
            this.stanjeStikala = true;
            UnityEngine.Vector2 vector = this.renderer.material.mainTextureOffset;
            vector.x = 0.5F;
            this.renderer.material.mainTextureOffset = vector;
        }
    }
    /// <summary>
    /// Reasserts the pressed state and texture while any listed object stays inside, without
    /// changing the counter.
    /// </summary>
    public virtual void OnTriggerStay(UnityEngine.Collider other) {
        if ((((other.gameObject.name == "Glava" || other.gameObject.name == "NogePodaljsek") || other.gameObject.name == "Skatla") || other.gameObject.name == "SpicastaKrogla") || other.gameObject.name == "SpicastaKroglaTop") {
            if (other.gameObject.name == "NogePodaljsek") {
                this.kGlobalneSpremenljivke.naStikalu = true;
            }
            this.stanjeStikala = true;
            UnityEngine.Vector2 vector2 = this.renderer.material.mainTextureOffset;
            vector2.x = 0.5F;
            this.renderer.material.mainTextureOffset = vector2;
        }
    }
    public virtual void OnTriggerExit(UnityEngine.Collider collision) {
        if ((((collision.gameObject.name == "Glava" || collision.gameObject.name == "NogePodaljsek") || collision.gameObject.name == "Skatla") || collision.gameObject.name == "SpicastaKrogla") || collision.gameObject.name == "SpicastaKroglaTop") {
            this.stevecStiskov -= 1;
            if (collision.gameObject.name == "NogePodaljsek") {
                this.kGlobalneSpremenljivke.naStikalu = false;
            }
            if (this.stevecStiskov == 0) {
                this.stanjeStikala = false;
                UnityEngine.Vector2 vector3 = this.renderer.material.mainTextureOffset;
                vector3.x = 0F;
                this.renderer.material.mainTextureOffset = vector3;
            }
        }
    }
}
