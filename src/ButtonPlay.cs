using UnityEngine;
using UnityEngine.UI;

public class ButtonPlay : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnMouseDown()
    {
        GameObject target = GameObject.FindGameObjectWithTag("BigEgg");
        BigEgg bigEgg = target.GetComponent<BigEgg>();
        bigEgg.Restart = true;    
    }


}
