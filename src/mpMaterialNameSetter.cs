/*
 * Gives the three assigned materials the fixed names mat1, mat2 and mat3.
 */
using UnityEngine;

public class mpMaterialNameSetter : MonoBehaviour {
    public Material mat1;
    public Material mat2;
    public Material mat3;

    void Start () {
        mat1.name = "mat1";
        mat2.name = "mat2";
        mat3.name = "mat3";
    }
}
