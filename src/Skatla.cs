/*
 * Changes the physics of the parent rigidbody based on what enters this object's trigger. Update
 * puts a zero-friction material on both the parent's collider and this collider while an object
 * named GlavaOkvir is inside and the parent moves slowly; otherwise it uses a 0.3-friction
 * material. Touching Noge or NogePodaljsek makes the parent heavy (mass 30) with all rotation
 * frozen when this object's Z rotation is on a right angle, and light (mass 3) otherwise. The
 * parent must carry both a rigidbody and a collider.
 */
using UnityEngine;

public class Skatla : MonoBehaviour
{
	/// <summary>
	/// Set true on every trigger-stay step while an object named Dvigalo is inside, and cleared
	/// when it leaves.
	/// </summary>
	public bool jeNaDvigalu = false;
	public bool glava = false;
	public int stevecOdExita = 0;
	public bool exitJeBil = false;
	public bool seDotika = false;
	/// <summary>
	/// The two flags record which material was last applied, so Update builds and assigns a new
	/// material only when the state flips, not every frame.
	/// </summary>
	public bool nastavljeno = false;
	public bool nastavljeno2 = false;

    public void Start()
    {
        renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0));
    }

    // Update is called once per frame
    public void Update()
    {
        // The test uses OR, so a parent velocity of (50, 5) still counts as slow because |y| < 20.
        if (seDotika && (Mathf.Abs(transform.parent.rigidbody.velocity.x) < 20 || Mathf.Abs(transform.parent.rigidbody.velocity.y) < 20))
        {
            if (!nastavljeno2)
            {
                PhysicMaterial PM1 = new PhysicMaterial();
                PM1.dynamicFriction = 0;
                transform.parent.collider.material = PM1;
                collider.material = PM1;
                nastavljeno2 = true;
                nastavljeno = false;
            }
        }
        else
        {
            if (!nastavljeno)
            {
                PhysicMaterial PHMs = new PhysicMaterial();
                PHMs.dynamicFriction = 0.3f;
                // Maximum combine makes each contact use the larger friction of the two touching
                // materials.
                PHMs.frictionCombine = PhysicMaterialCombine.Maximum;
                transform.parent.collider.material = PHMs;
                collider.material = PHMs;
                nastavljeno = true;
                nastavljeno2 = false;
            }
        }
    }
	
	public void OnTriggerEnter(Collider other)
    {
		if (other.gameObject.name == "GlavaOkvir")
        {
			seDotika = true;
		}
		
		if(other.gameObject.name == "NogePodaljsek" || other.gameObject.name == "Noge")
        {
		    // Unity keeps eulerAngles.z in [0, 360), so this accepts only angles within about 0.1
		    // degrees of 0, 90, 180 or 270. At z = 45 the method returns and leaves mass and
		    // constraints unchanged.
		    if (!(Mathf.Abs(transform.rotation.eulerAngles.z) < 0.005f || Mathf.Abs(transform.rotation.eulerAngles.z) > 359.9f ||
		        (Mathf.Abs(transform.rotation.eulerAngles.z) > 89.9f && Mathf.Abs(transform.rotation.eulerAngles.z) < 90.1f) ||
		        (Mathf.Abs(transform.rotation.eulerAngles.z) > 269.9f && Mathf.Abs(transform.rotation.eulerAngles.z) < 270.1f) ||
		        (Mathf.Abs(transform.rotation.eulerAngles.z) > 179.9f && (Mathf.Abs(transform.rotation.eulerAngles.z) < 180.1f))))
		        return;
		
		    transform.parent.gameObject.rigidbody.mass = 30;
		    transform.parent.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeRotation
                | RigidbodyConstraints.FreezePositionZ;
		
		}


	}
	
	public void OnTriggerStay(Collider other)
    {
		if (other.gameObject.name == "Dvigalo")
        {
	       jeNaDvigalu = true;		
	    }
	
		// Re-checks the alignment on every physics step while in contact. An aligned angle gives
		// mass 30 with rotation frozen. Any other angle drops the mass to 3 but keeps whatever
		// constraints are set.
		if((other.gameObject.name == "NogePodaljsek" || other.gameObject.name == "Noge") &&
			(Mathf.Abs(transform.rotation.eulerAngles.z) < 0.005f || Mathf.Abs(transform.rotation.eulerAngles.z) > 359.9f ||
			    (Mathf.Abs(transform.rotation.eulerAngles.z) > 89.9f && Mathf.Abs(transform.rotation.eulerAngles.z) < 90.1f) ||
			    (Mathf.Abs(transform.rotation.eulerAngles.z) > 269.9f && Mathf.Abs(transform.rotation.eulerAngles.z) < 270.1f ||
			     (Mathf.Abs(transform.rotation.eulerAngles.z) > 179.9f && (Mathf.Abs(transform.rotation.eulerAngles.z) < 180.1f)))))
		    {
		        transform.parent.gameObject.rigidbody.mass = 30;
		        transform.parent.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeRotation |
		            RigidbodyConstraints.FreezePositionZ;
		    }
        else if(other.gameObject.name == "NogePodaljsek" || other.gameObject.name == "Noge")
		{
			transform.parent.gameObject.rigidbody.mass = 3;
		}
	       
	}
	
	public void OnTriggerExit(Collider other)
    {
		if (other.gameObject.name == "GlavaOkvir")
        {
			seDotika = false;
		}
		
		// Only NogePodaljsek leaving frees Z rotation and restores mass 3; Noge leaving changes
		// nothing here.
		if(other.gameObject.name == "NogePodaljsek")
        {
	        transform.parent.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeRotationX
                | RigidbodyConstraints.FreezeRotationY
                | RigidbodyConstraints.FreezePositionZ;
	        transform.parent.gameObject.rigidbody.mass = 3;
	    }
	
		if (other.gameObject.name == "Dvigalo")
        {
	        jeNaDvigalu = false;		
	    }
	}
}
