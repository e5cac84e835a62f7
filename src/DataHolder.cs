/*
 * Holds the menu choices in static fields that outlive scene loads: player names, chosen Image
 * components, ready flags, mode flags, start positions, the score target and the winner's name.
 * Menu scenes write it and PlayerFormatting stores start positions. Snake reads sprites,
 * positions, names and the target, then writes the winner for ShowWinner.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Static state carried across scene loads. ChoosePlayers resets it when a mode is picked, so
/// mode flags, ready flags and names do not carry over from an earlier round.
/// </summary>
public static class DataHolder
{
    /// <summary>
    /// Names stay null until set; ChangeScene fills only the null ones.
    /// </summary>
    static string p1_name;
    static string p2_name;
    static string p3_name;
    static string p4_name;
    static string whoIsWinner;
    /// <summary>
    /// The score a snake needs to win; Snake copies it once in Start, so later changes don't reach
    /// running snakes.
    /// </summary>
    static int endGameAmt;
    /// <summary>
    /// These hold the clicked Image component itself; Snake reads its sprite property.
    /// </summary>
    static Image p1_sprite;
    static Image p2_sprite;
    static Image p3_sprite;
    static Image p4_sprite;
    /// <summary>
    /// Ready flags, set by a character pick or by ChoosePlayers for unused slots.
    /// </summary>
    static bool canP1Play = false;
    static bool canP2Play = false;
    static bool canP3Play = false;
    static bool canP4Play = false;
    /// <summary>
    /// Only the last menu pick's flag is true; PlayerFormatting checks them in order from one
    /// player to four.
    /// </summary>
    static bool is1Player = false;
    static bool is2Player = false;
    static bool is3Player = false;
    static bool is4Player = false;
    /// <summary>
    /// Written by PlayerFormatting and read by Snake in Start; a slot that was never set reads as
    /// zero.
    /// </summary>
    static Vector3 p1_position;
    static Vector3 p2_position;
    static Vector3 p3_position;
    static Vector3 p4_position;

    public static string get_p1_name(){
        return p1_name;
    }
    public static string get_p2_name(){
        return p2_name;
    }
    public static string get_p3_name(){
        return p3_name;
    }
    public static string get_p4_name(){
        return p4_name;
    }
    public static void set_p1_name(string name){
        p1_name = name;
    }
    public static void set_p2_name(string name){
        p2_name = name;
    }
    public static void set_p3_name(string name){
        p3_name = name;
    }
    public static void set_p4_name(string name){
        p4_name = name;
    }
    public static string get_whoIsWinner(){
        return whoIsWinner;
    }
    /// <summary>
    /// Set by the winning Snake just before it loads the end scene.
    /// </summary>
    public static void set_whoIsWinner(string name){
        whoIsWinner = name;
    }
    public static int get_HowMuchToWin(){
        return endGameAmt;
    }
    public static void set_HowMuchToWin(int num){
        endGameAmt = num;
    }
    public static void set_p1Sprite(Image image){
        p1_sprite = image;
    }
    public static void set_p2Sprite(Image image){
        p2_sprite = image;
    }
    public static void set_p3Sprite(Image image){
        p3_sprite = image;
    }
    public static void set_p4Sprite(Image image){
        p4_sprite = image;
    }
    public static Image get_p1Sprite(){
        return p1_sprite;
    }
    public static Image get_p2Sprite(){
        return p2_sprite;
    }
    public static Image get_p3Sprite(){
        return p3_sprite;
    }
    public static Image get_p4Sprite(){
        return p4_sprite;
    }
    public static void p1Play(){
        canP1Play = true;
    }
    public static void p2Play(){
        canP2Play = true;
    }
    public static void p3Play(){
        canP3Play = true;
    }
    public static void p4Play(){
        canP4Play = true;
    }
    /// <summary>
    /// True only when all four flags are set. In two-player mode, slots 3 and 4 are set at the
    /// menu, so it waits on the picks for players 1 and 2.
    /// </summary>
    public static bool canPlay(){
        return (canP1Play && canP2Play && canP3Play && canP4Play);
    }
    /// <summary>
    /// Clears the mode flags, ready flags and names of an earlier round.
    /// </summary>
    public static void reset(){
        // Sprites, positions, the score target and the winner are left as they are; ChoosePlayers
        // sets the target right after calling this.
        is1Player = is2Player = is3Player = is4Player = false;
        canP1Play = canP2Play = canP3Play = canP4Play = false;
        p1_name = p2_name = p3_name = p4_name = null;
    }
    public static void set_is1Player(){
        is1Player = true;
    }
    public static void set_is2Player(){
        is2Player = true;
    }
    public static void set_is3Player(){
        is3Player = true;
    }
    public static void set_is4Player(){
        is4Player = true;
    }
    public static bool get_is1Player(){
        return is1Player;
    }
    public static bool get_is2Player(){
        return is2Player;
    }
    public static bool get_is3Player(){
        return is3Player;
    }
    public static bool get_is4Player(){
        return is4Player;
    }
    public static void set_p1Pos(Vector3 pos){
        p1_position = pos;
    }
    public static void set_p2Pos(Vector3 pos){
        p2_position = pos;
    }
    public static void set_p3Pos(Vector3 pos){
        p3_position = pos;
    }
    public static void set_p4Pos(Vector3 pos){
        p4_position = pos;
    }
    public static Vector3 get_p1Pos(){
        return p1_position;
    }
    public static Vector3 get_p2Pos(){
        return p2_position;
    }
    public static Vector3 get_p3Pos(){
        return p3_position;
    }
    public static Vector3 get_p4Pos(){
        return p4_position;
    }
    
}
