using UnityEngine;
using UnityEngine.UI;

public class SCORE : MonoBehaviour
{
  public Transform player;
  public Text scoretext;

  // Update is called once per frame
  void Update()
  {
   // Offset 74 shifts the start position to zero; z -74 shows "0".
   scoretext.text = (player.position.z + 74).ToString("0");
  }     
}  
