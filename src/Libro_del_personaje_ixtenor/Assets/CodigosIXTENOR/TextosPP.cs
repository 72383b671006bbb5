/*
 * Plays a timed sequence of ten on-screen prefabs: a coroutine started once from Start spawns each
 * at a fixed position and destroys its clone 20 seconds later. The waits between spawns set the
 * schedule, so text1 appears at 5 s and text10 at 265 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TextosPP : MonoBehaviour
{

    public GameObject text1;
    public GameObject text2;
    public GameObject text3;
    public GameObject text4;
    public GameObject text5;
    public GameObject text6;
    public GameObject text7;
    public GameObject text8;
    public GameObject text9;
    public GameObject text10;
    
    void Start()
    {
        StartCoroutine(TheSequence());
    }
    void Update()
    {

    }
    IEnumerator TheSequence()
    {
        yield return new WaitForSeconds(5);
        // The field is overwritten with the clone, so the next line destroys the spawned copy, not
        // the prefab asset; the same pattern repeats for every text.
        text1 = Instantiate(text1, new Vector3(15, 1, -1), Quaternion.identity);
        Destroy(text1,20);
        yield return new WaitForSeconds(30);
        text2 = Instantiate(text2, new Vector3(15, 1, -1), Quaternion.identity);
        Destroy(text2,20);
        // This wait matches text2's 20-second lifetime, so text3 appears as text2 is removed; the
        // other gaps are 30 s, leaving 10 s with no text.
        yield return new WaitForSeconds(20);
        text3 = Instantiate(text3, new Vector3(34, -0.15f, -1), Quaternion.identity);
        Destroy(text3,20);
        yield return new WaitForSeconds(30);
        text4 = Instantiate(text4, new Vector3(34, -0.15f, -1), Quaternion.identity);
        Destroy(text4,20);
        yield return new WaitForSeconds(30);
        text5 = Instantiate(text5, new Vector3(15, 1, -1), Quaternion.identity);
        Destroy(text5, 20);
        yield return new WaitForSeconds(30);
        text6 = Instantiate(text6, new Vector3(15, 1, -1), Quaternion.identity);
        Destroy(text6, 20);
        yield return new WaitForSeconds(30);
        text7 = Instantiate(text7, new Vector3(15, 1, -1), Quaternion.identity);
        Destroy(text7, 20);
        yield return new WaitForSeconds(30);
        text8 = Instantiate(text8, new Vector3(15, 1, -1), Quaternion.identity);
        Destroy(text8, 20);
        yield return new WaitForSeconds(30);
        text9 = Instantiate(text9, new Vector3(15, 1, -1), Quaternion.identity);
        Destroy(text9, 20);
        yield return new WaitForSeconds(30);
        text10 = Instantiate(text10, new Vector3(15, 1, -1), Quaternion.identity);
        Destroy(text10, 20);
    }
}
