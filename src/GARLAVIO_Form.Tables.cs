/*
 * Fills three in-memory DataTables on the form with fixed lookup data: part descriptions with
 * diameters, type codes and heights; pipe sizes with hole sizes per pipe type; and a list of core
 * bit hole sizes. Each method first defines its table's columns, then adds rows as object arrays
 * whose element order must match that column order. Nothing here reads from disk or a database, so
 * changing a catalogue value means editing these literals. Each method adds columns without
 * checking, so it should run once per table instance. The three methods share no state and can run
 * in any order.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace DRAVOLIX
{
	/// <summary>
	/// Summary description for GARLAVIO_Form.
	/// </summary>
	public partial class GARLAVIO_Form : System.Windows.Forms.Form
	{
    //Bases and Risers
    private void dtPARTS_POPULATE()
    {
      
      // Builds the parts catalogue in two passes: it adds every row with a bare size label, then
      // prefixes the base and riser labels in place. A second call on the same table throws
      // DuplicateNameException at the first column add. Type.GetType with these names yields the
      // same types as typeof(string) and typeof(double).
      dtPARTS.Columns.Add(new DataColumn("P_DESC", Type.GetType("System.String")));
      // The int literals in the rows below, such as 120, are converted to double when stored in
      // this column, so readers must unbox the value as double; unboxing it as int throws
      // InvalidCastException.
      dtPARTS.Columns.Add(new DataColumn("P_DIAMETER", Type.GetType("System.Double")));
      dtPARTS.Columns.Add(new DataColumn("P_PARTTYPE", Type.GetType("System.String")));
      // For every B and R row, P_HEIGHT is twelve times the figure in the label, e.g. "4.5'" gives
      // 54 and "8.5'" gives 102. Other type codes carry their own heights, as "ConCone Ring 2.5'"
      // with 28 shows.
      dtPARTS.Columns.Add(new DataColumn("P_HEIGHT", Type.GetType("System.Double")));

      // Each array is ordered description, diameter, type code, height to match the columns above.
      // Rows are grouped by diameter in the order 120, 144, 48, 60, 72, 84, 96, but code that
      // reads this table should filter on P_DIAMETER and P_PARTTYPE rather than rely on row
      // position.
      dtPARTS.Rows.Add(new object[]{"2'",120,"B",24});
      dtPARTS.Rows.Add(new object[]{"2.5'",120,"B",30});
      dtPARTS.Rows.Add(new object[]{"3'",120,"B",36});
      dtPARTS.Rows.Add(new object[]{"3.5'",120,"B",42});
      dtPARTS.Rows.Add(new object[]{"4'",120,"B",48});
      dtPARTS.Rows.Add(new object[]{"4.5'",120,"B",54});
      dtPARTS.Rows.Add(new object[]{"5'",120,"B",60});
      // Flat Top height depends on diameter: 12 here and at 144, 84 and 96; 8 at 48 and 60; 9 at
      // 72.
      dtPARTS.Rows.Add(new object[]{"Flat Top",120,"FT",12});
      dtPARTS.Rows.Add(new object[]{"2'",120,"R",24});
      dtPARTS.Rows.Add(new object[]{"2.5'",120,"R",30});
      dtPARTS.Rows.Add(new object[]{"3'",120,"R",36});
      dtPARTS.Rows.Add(new object[]{"3.5'",120,"R",42});
      dtPARTS.Rows.Add(new object[]{"4'",120,"R",48});
      dtPARTS.Rows.Add(new object[]{"4.5'",120,"R",54});
      dtPARTS.Rows.Add(new object[]{"5'",120,"R",60});
      dtPARTS.Rows.Add(new object[]{"5.5'",120,"R",66});
      dtPARTS.Rows.Add(new object[]{"6'",120,"R",72});
      // Type codes other than B and R, such as RDSQ and RED, are not touched by the loop below, so
      // the label written here is the final display text.
      dtPARTS.Rows.Add(new object[]{"RDSQ",120,"RDSQ",18});
      dtPARTS.Rows.Add(new object[]{"Reducer",120,"RED",18});
      dtPARTS.Rows.Add(new object[]{"2'",144,"B",24});
      dtPARTS.Rows.Add(new object[]{"2.5'",144,"B",30});
      dtPARTS.Rows.Add(new object[]{"3'",144,"B",36});
      dtPARTS.Rows.Add(new object[]{"3.5'",144,"B",42});
      dtPARTS.Rows.Add(new object[]{"4'",144,"B",48});
      dtPARTS.Rows.Add(new object[]{"4.5'",144,"B",54});
      dtPARTS.Rows.Add(new object[]{"5'",144,"B",60});
      dtPARTS.Rows.Add(new object[]{"Flat Top",144,"FT",12});
      dtPARTS.Rows.Add(new object[]{"2'",144,"R",24});
      dtPARTS.Rows.Add(new object[]{"2.5'",144,"R",30});
      dtPARTS.Rows.Add(new object[]{"3'",144,"R",36});
      dtPARTS.Rows.Add(new object[]{"3.5'",144,"R",42});
      dtPARTS.Rows.Add(new object[]{"4'",144,"R",48});
      dtPARTS.Rows.Add(new object[]{"4.5'",144,"R",54});
      dtPARTS.Rows.Add(new object[]{"5'",144,"R",60});
      dtPARTS.Rows.Add(new object[]{"5.5'",144,"R",66});
      dtPARTS.Rows.Add(new object[]{"6'",144,"R",72});
      dtPARTS.Rows.Add(new object[]{"RDSQ",144,"RDSQ",18});
      dtPARTS.Rows.Add(new object[]{"Reducer",144,"RED",18});
      // Diameter 48 has the widest mix of codes: CC, CE and SP appear for no other diameter. Its B
      // rows reach 6' while its R rows stop at 4' and include 1' and 1.5'.
      dtPARTS.Rows.Add(new object[]{"2'",48,"B",24});
      dtPARTS.Rows.Add(new object[]{"2.5'",48,"B",30});
      dtPARTS.Rows.Add(new object[]{"3'",48,"B",36});
      dtPARTS.Rows.Add(new object[]{"3.5'",48,"B",42});
      dtPARTS.Rows.Add(new object[]{"4'",48,"B",48});
      dtPARTS.Rows.Add(new object[]{"4.5'",48,"B",54});
      dtPARTS.Rows.Add(new object[]{"5'",48,"B",60});
      dtPARTS.Rows.Add(new object[]{"5.5'",48,"B",66});
      dtPARTS.Rows.Add(new object[]{"6'",48,"B",72});
      dtPARTS.Rows.Add(new object[]{"ConCone Hole 2'",48,"CC",24});
      dtPARTS.Rows.Add(new object[]{"ConCone Hole 3'",48,"CC",36});
      dtPARTS.Rows.Add(new object[]{"ConCone Ring 2.5'",48,"CC",28});
      dtPARTS.Rows.Add(new object[]{"EccCone Hole 2'",48,"CE",24});
      dtPARTS.Rows.Add(new object[]{"EccCone Hole 3'",48,"CE",36});
      dtPARTS.Rows.Add(new object[]{"EccCone Ring 3.5'",48,"CE",40});
      dtPARTS.Rows.Add(new object[]{"Flat Top",48,"FT",8});
      dtPARTS.Rows.Add(new object[]{"Pedestal Top",48,"PT",12});
      dtPARTS.Rows.Add(new object[]{"1'",48,"R",12});
      dtPARTS.Rows.Add(new object[]{"1.5'",48,"R",18});
      dtPARTS.Rows.Add(new object[]{"2'",48,"R",24});
      dtPARTS.Rows.Add(new object[]{"3'",48,"R",36});
      dtPARTS.Rows.Add(new object[]{"4'",48,"R",48});
      // RDSQ height varies by diameter: 6 here, 18 at 120 and 144, 12 at 60, 72 and 84, and 16 at
      // 96.
      dtPARTS.Rows.Add(new object[]{"RDSQ",48,"RDSQ",6});
      dtPARTS.Rows.Add(new object[]{"Safety Platform",48,"SP",8});
      dtPARTS.Rows.Add(new object[]{"2'",60,"B",24});
      dtPARTS.Rows.Add(new object[]{"2.5'",60,"B",30});
      dtPARTS.Rows.Add(new object[]{"3'",60,"B",36});
      dtPARTS.Rows.Add(new object[]{"3.5'",60,"B",42});
      dtPARTS.Rows.Add(new object[]{"4'",60,"B",48});
      dtPARTS.Rows.Add(new object[]{"4.5'",60,"B",54});
      dtPARTS.Rows.Add(new object[]{"5'",60,"B",60});
      dtPARTS.Rows.Add(new object[]{"5.5'",60,"B",66});
      dtPARTS.Rows.Add(new object[]{"Flat Top",60,"FT",8});
      dtPARTS.Rows.Add(new object[]{"Pedestal Top",60,"PT",16});
      dtPARTS.Rows.Add(new object[]{"1'",60,"R",12});
      dtPARTS.Rows.Add(new object[]{"1.5'",60,"R",18});
      dtPARTS.Rows.Add(new object[]{"2'",60,"R",24});
      dtPARTS.Rows.Add(new object[]{"2.5'",60,"R",30});
      dtPARTS.Rows.Add(new object[]{"3'",60,"R",36});
      dtPARTS.Rows.Add(new object[]{"3.5'",60,"R",42});
      dtPARTS.Rows.Add(new object[]{"4'",60,"R",48});
      dtPARTS.Rows.Add(new object[]{"4.5'",60,"R",54});
      dtPARTS.Rows.Add(new object[]{"5'",60,"R",60});
      dtPARTS.Rows.Add(new object[]{"RDSQ",60,"RDSQ",12});
      dtPARTS.Rows.Add(new object[]{"Reducer",60,"RED",12});
      dtPARTS.Rows.Add(new object[]{"2'",72,"B",24});
      dtPARTS.Rows.Add(new object[]{"2.5'",72,"B",30});
      dtPARTS.Rows.Add(new object[]{"3'",72,"B",36});
      dtPARTS.Rows.Add(new object[]{"3.5'",72,"B",42});
      dtPARTS.Rows.Add(new object[]{"4'",72,"B",48});
      dtPARTS.Rows.Add(new object[]{"4.5'",72,"B",54});
      dtPARTS.Rows.Add(new object[]{"5'",72,"B",60});
      dtPARTS.Rows.Add(new object[]{"5.5'",72,"B",66});
      dtPARTS.Rows.Add(new object[]{"6'",72,"B",72});
      dtPARTS.Rows.Add(new object[]{"6.5'",72,"B",78});
      dtPARTS.Rows.Add(new object[]{"Flat Top",72,"FT",9});
      dtPARTS.Rows.Add(new object[]{"Pedestal Top",72,"PT",16});
      dtPARTS.Rows.Add(new object[]{"2'",72,"R",24});
      dtPARTS.Rows.Add(new object[]{"2.5'",72,"R",30});
      dtPARTS.Rows.Add(new object[]{"3'",72,"R",36});
      dtPARTS.Rows.Add(new object[]{"3.5'",72,"R",42});
      dtPARTS.Rows.Add(new object[]{"4'",72,"R",48});
      dtPARTS.Rows.Add(new object[]{"4.5'",72,"R",54});
      dtPARTS.Rows.Add(new object[]{"5'",72,"R",60});
      dtPARTS.Rows.Add(new object[]{"5.5'",72,"R",66});
      dtPARTS.Rows.Add(new object[]{"6'",72,"R",72});
      dtPARTS.Rows.Add(new object[]{"RDSQ",72,"RDSQ",12});
      dtPARTS.Rows.Add(new object[]{"Reducer",72,"RED",12});
      dtPARTS.Rows.Add(new object[]{"2'",84,"B",24});
      dtPARTS.Rows.Add(new object[]{"2.5'",84,"B",30});
      dtPARTS.Rows.Add(new object[]{"3'",84,"B",36});
      dtPARTS.Rows.Add(new object[]{"3.5'",84,"B",42});
      dtPARTS.Rows.Add(new object[]{"4'",84,"B",48});
      dtPARTS.Rows.Add(new object[]{"4.5'",84,"B",54});
      dtPARTS.Rows.Add(new object[]{"5'",84,"B",60});
      dtPARTS.Rows.Add(new object[]{"5.5'",84,"B",66});
      dtPARTS.Rows.Add(new object[]{"6'",84,"B",72});
      dtPARTS.Rows.Add(new object[]{"6.5'",84,"B",78});
      dtPARTS.Rows.Add(new object[]{"7'",84,"B",84});
      dtPARTS.Rows.Add(new object[]{"7.5'",84,"B",90});
      // At diameter 84, bases run up to 8.5' but risers stop at 8'.
      dtPARTS.Rows.Add(new object[]{"8'",84,"B",96});
      dtPARTS.Rows.Add(new object[]{"8.5'",84,"B",102});
      dtPARTS.Rows.Add(new object[]{"Flat Top",84,"FT",12});
      dtPARTS.Rows.Add(new object[]{"Pedestal Top",84,"PT",15});
      dtPARTS.Rows.Add(new object[]{"2'",84,"R",24});
      dtPARTS.Rows.Add(new object[]{"2.5'",84,"R",30});
      dtPARTS.Rows.Add(new object[]{"3'",84,"R",36});
      dtPARTS.Rows.Add(new object[]{"3.5'",84,"R",42});
      dtPARTS.Rows.Add(new object[]{"4'",84,"R",48});
      dtPARTS.Rows.Add(new object[]{"4.5'",84,"R",54});
      dtPARTS.Rows.Add(new object[]{"5'",84,"R",60});
      dtPARTS.Rows.Add(new object[]{"5.5'",84,"R",66});
      dtPARTS.Rows.Add(new object[]{"6'",84,"R",72});
      dtPARTS.Rows.Add(new object[]{"6.5'",84,"R",78});
      dtPARTS.Rows.Add(new object[]{"7'",84,"R",84});
      dtPARTS.Rows.Add(new object[]{"7.5'",84,"R",90});
      dtPARTS.Rows.Add(new object[]{"8'",84,"R",96});
      dtPARTS.Rows.Add(new object[]{"RDSQ",84,"RDSQ",12});
      dtPARTS.Rows.Add(new object[]{"Reducer",84,"RED",12});
      dtPARTS.Rows.Add(new object[]{"2'",96,"B",24});
      dtPARTS.Rows.Add(new object[]{"2.5'",96,"B",30});
      dtPARTS.Rows.Add(new object[]{"3'",96,"B",36});
      dtPARTS.Rows.Add(new object[]{"3.5'",96,"B",42});
      dtPARTS.Rows.Add(new object[]{"4'",96,"B",48});
      dtPARTS.Rows.Add(new object[]{"4.5'",96,"B",54});
      dtPARTS.Rows.Add(new object[]{"5'",96,"B",60});
      dtPARTS.Rows.Add(new object[]{"5.5'",96,"B",66});
      dtPARTS.Rows.Add(new object[]{"6'",96,"B",72});
      dtPARTS.Rows.Add(new object[]{"6.5'",96,"B",78});
      dtPARTS.Rows.Add(new object[]{"7'",96,"B",84});
      dtPARTS.Rows.Add(new object[]{"7.5'",96,"B",90});
      dtPARTS.Rows.Add(new object[]{"8'",96,"B",96});
      dtPARTS.Rows.Add(new object[]{"Flat Top",96,"FT",12});
      dtPARTS.Rows.Add(new object[]{"Pedestal Top",96,"PT",20});
      dtPARTS.Rows.Add(new object[]{"2'",96,"R",24});
      dtPARTS.Rows.Add(new object[]{"2.5'",96,"R",30});
      dtPARTS.Rows.Add(new object[]{"3'",96,"R",36});
      dtPARTS.Rows.Add(new object[]{"3.5'",96,"R",42});
      dtPARTS.Rows.Add(new object[]{"4'",96,"R",48});
      dtPARTS.Rows.Add(new object[]{"4.5'",96,"R",54});
      dtPARTS.Rows.Add(new object[]{"5'",96,"R",60});
      dtPARTS.Rows.Add(new object[]{"5.5'",96,"R",66});
      dtPARTS.Rows.Add(new object[]{"6'",96,"R",72});
      dtPARTS.Rows.Add(new object[]{"6.5'",96,"R",78});
      dtPARTS.Rows.Add(new object[]{"7'",96,"R",84});
      dtPARTS.Rows.Add(new object[]{"7.5'",96,"R",90});
      dtPARTS.Rows.Add(new object[]{"8'",96,"R",96});
      dtPARTS.Rows.Add(new object[]{"RDSQ",96,"RDSQ",16});
      dtPARTS.Rows.Add(new object[]{"Reducer",96,"RED",16});
      // This 96 base row comes after the 96 reducer rather than with the other 96 bases. It still
      // gets the "Base " prefix because the loop below runs after every add.
      dtPARTS.Rows.Add(new object[]{"8.5'",96,"B",102});

      // Second pass: rewrites P_DESC in place so that a base and a riser with the same size label
      // become distinct. For example, "2'" with type B becomes "Base 2'" and with type R becomes
      // "Riser 2'".
      foreach (DataRow dr in dtPARTS.Rows)
      {
        // The comparison is exact and case-sensitive against the stored code. The two checks
        // exclude each other, so no row gets both prefixes. Rows added after this loop would keep
        // their bare label.
        if (dr["P_PARTTYPE"].ToString() == "B")
        {
          dr["P_DESC"] = "Base " + dr["P_DESC"].ToString();
        }
        if (dr["P_PARTTYPE"].ToString() == "R")
        {
          dr["P_DESC"] = "Riser " + dr["P_DESC"].ToString();
        }

      }

      
    }
    
    //Holes
    private void dtHOLES_POPULATE()
    {

      // Maps a pipe type and a pipe size in ID to the HOLESIZE for that pair. The int literals
      // become doubles when stored, and the 34.75 below shows that HOLESIZE is not limited to
      // whole numbers. A second call throws DuplicateNameException at the column add.
      dtHOLES.Columns.Add(new DataColumn("PIPETYPE", Type.GetType("System.String")));
      dtHOLES.Columns.Add(new DataColumn("ID", Type.GetType("System.Double")));
      dtHOLES.Columns.Add(new DataColumn("HOLESIZE", Type.GetType("System.Double")));

      // Rows are grouped by pipe type in the order CMP, Ductile, HDPE, PVC, RCP. Within each group
      // ID rises and HOLESIZE never falls. Every HOLESIZE here is larger than its ID, e.g. CMP 12
      // gives 16.
      dtHOLES.Rows.Add(new object[]{"CMP",12,16});
      dtHOLES.Rows.Add(new object[]{"CMP",15,20});
      dtHOLES.Rows.Add(new object[]{"CMP",18,22});
      dtHOLES.Rows.Add(new object[]{"CMP",21,24});
      dtHOLES.Rows.Add(new object[]{"CMP",24,28});
      dtHOLES.Rows.Add(new object[]{"CMP",30,34});
      dtHOLES.Rows.Add(new object[]{"CMP",36,40});
      dtHOLES.Rows.Add(new object[]{"CMP",42,44});
      dtHOLES.Rows.Add(new object[]{"CMP",48,52});
      dtHOLES.Rows.Add(new object[]{"CMP",54,58});
      dtHOLES.Rows.Add(new object[]{"CMP",60,64});
      dtHOLES.Rows.Add(new object[]{"CMP",66,72});
      dtHOLES.Rows.Add(new object[]{"CMP",72,78});
      dtHOLES.Rows.Add(new object[]{"CMP",78,84});
      dtHOLES.Rows.Add(new object[]{"CMP",84,92});
      dtHOLES.Rows.Add(new object[]{"CMP",90,96});
      dtHOLES.Rows.Add(new object[]{"CMP",96,102});
      dtHOLES.Rows.Add(new object[]{"CMP",102,108});
      // Two IDs can share a hole size: CMP 108 and 114 both give 120, and Ductile 6 and 8 both
      // give 12. A reverse lookup from HOLESIZE to ID can therefore match several rows.
      dtHOLES.Rows.Add(new object[]{"CMP",108,120});
      dtHOLES.Rows.Add(new object[]{"CMP",114,120});
      // The set of IDs differs per pipe type, so a lookup by type and ID can find no row. For
      // example, Ductile has 14 but no 15, and CMP has 15 but no 14.
      dtHOLES.Rows.Add(new object[]{"Ductile",4,7});
      dtHOLES.Rows.Add(new object[]{"Ductile",6,12});
      dtHOLES.Rows.Add(new object[]{"Ductile",8,12});
      dtHOLES.Rows.Add(new object[]{"Ductile",10,16});
      dtHOLES.Rows.Add(new object[]{"Ductile",12,16});
      dtHOLES.Rows.Add(new object[]{"Ductile",14,20});
      dtHOLES.Rows.Add(new object[]{"Ductile",16,20});
      dtHOLES.Rows.Add(new object[]{"Ductile",18,22});
      dtHOLES.Rows.Add(new object[]{"Ductile",20,24});
      dtHOLES.Rows.Add(new object[]{"Ductile",24,28});
      dtHOLES.Rows.Add(new object[]{"Ductile",30,34.75});
      dtHOLES.Rows.Add(new object[]{"Ductile",36,42});
      dtHOLES.Rows.Add(new object[]{"Ductile",42,48});
      dtHOLES.Rows.Add(new object[]{"Ductile",48,54});
      dtHOLES.Rows.Add(new object[]{"Ductile",54,62});
      dtHOLES.Rows.Add(new object[]{"Ductile",60,66});
      dtHOLES.Rows.Add(new object[]{"HDPE",4,7});
      dtHOLES.Rows.Add(new object[]{"HDPE",6,12});
      dtHOLES.Rows.Add(new object[]{"HDPE",8,12});
      dtHOLES.Rows.Add(new object[]{"HDPE",10,16});
      dtHOLES.Rows.Add(new object[]{"HDPE",12,16});
      dtHOLES.Rows.Add(new object[]{"HDPE",15,20});
      dtHOLES.Rows.Add(new object[]{"HDPE",18,24});
      dtHOLES.Rows.Add(new object[]{"HDPE",24,34});
      dtHOLES.Rows.Add(new object[]{"HDPE",30,40});
      dtHOLES.Rows.Add(new object[]{"HDPE",36,44});
      dtHOLES.Rows.Add(new object[]{"HDPE",42,52});
      dtHOLES.Rows.Add(new object[]{"HDPE",48,58});
      dtHOLES.Rows.Add(new object[]{"HDPE",60,72});
      // PVC stops at an ID of 24 and lists 14, 15 and 16 as well as both 20 and 21, so its hole
      // sizes repeat: 14, 15 and 16 all give 20.
      dtHOLES.Rows.Add(new object[]{"PVC",4,7});
      dtHOLES.Rows.Add(new object[]{"PVC",6,12});
      dtHOLES.Rows.Add(new object[]{"PVC",8,12});
      dtHOLES.Rows.Add(new object[]{"PVC",10,16});
      dtHOLES.Rows.Add(new object[]{"PVC",12,16});
      dtHOLES.Rows.Add(new object[]{"PVC",14,20});
      dtHOLES.Rows.Add(new object[]{"PVC",15,20});
      dtHOLES.Rows.Add(new object[]{"PVC",16,20});
      dtHOLES.Rows.Add(new object[]{"PVC",18,22});
      dtHOLES.Rows.Add(new object[]{"PVC",20,24});
      dtHOLES.Rows.Add(new object[]{"PVC",21,24});
      dtHOLES.Rows.Add(new object[]{"PVC",24,28});
      // RCP gives larger hole sizes than the other groups for small IDs: 12 gives 20 here, against
      // 16 in each other group.
      dtHOLES.Rows.Add(new object[]{"RCP",12,20});
      dtHOLES.Rows.Add(new object[]{"RCP",15,22});
      dtHOLES.Rows.Add(new object[]{"RCP",18,28});
      dtHOLES.Rows.Add(new object[]{"RCP",24,34});
      dtHOLES.Rows.Add(new object[]{"RCP",30,40});
      dtHOLES.Rows.Add(new object[]{"RCP",36,48});
      dtHOLES.Rows.Add(new object[]{"RCP",42,55});
      dtHOLES.Rows.Add(new object[]{"RCP",48,64});
      dtHOLES.Rows.Add(new object[]{"RCP",54,72});
      dtHOLES.Rows.Add(new object[]{"RCP",60,78});
      dtHOLES.Rows.Add(new object[]{"RCP",72,92});
      dtHOLES.Rows.Add(new object[]{"RCP",78,100});
      dtHOLES.Rows.Add(new object[]{"RCP",84,110});
      dtHOLES.Rows.Add(new object[]{"RCP",96,124});

    }

    //Core Bit Sizes
    private void dtCOREBITS_POPULATE()
    {
      // A single-column list of 23 hole sizes stored as double and added in ascending order from 4
      // to 66. Because the order ascends, the first row at or above a given size is also the
      // smallest such value. A second call throws DuplicateNameException at the column add.
      dtCOREBITS.Columns.Add(new DataColumn("HOLESIZE", Type.GetType("System.Double")));

      dtCOREBITS.Rows.Add(new object[]{4});
      dtCOREBITS.Rows.Add(new object[]{5});
      dtCOREBITS.Rows.Add(new object[]{6});
      dtCOREBITS.Rows.Add(new object[]{7});
      dtCOREBITS.Rows.Add(new object[]{8});
      dtCOREBITS.Rows.Add(new object[]{12});
      dtCOREBITS.Rows.Add(new object[]{16});
      dtCOREBITS.Rows.Add(new object[]{20});
      dtCOREBITS.Rows.Add(new object[]{22});
      dtCOREBITS.Rows.Add(new object[]{24});
      dtCOREBITS.Rows.Add(new object[]{26});
      dtCOREBITS.Rows.Add(new object[]{28});
      dtCOREBITS.Rows.Add(new object[]{32});
      // 34.75 is the only non-integer size and matches the Ductile 30 hole size. The list does not
      // hold every HOLESIZE from the holes table; for example, 34 and 52 are not in it.
      dtCOREBITS.Rows.Add(new object[]{34.75});
      dtCOREBITS.Rows.Add(new object[]{36});
      dtCOREBITS.Rows.Add(new object[]{38});
      dtCOREBITS.Rows.Add(new object[]{40});
      dtCOREBITS.Rows.Add(new object[]{42});
      dtCOREBITS.Rows.Add(new object[]{44});
      dtCOREBITS.Rows.Add(new object[]{48});
      dtCOREBITS.Rows.Add(new object[]{54});
      dtCOREBITS.Rows.Add(new object[]{62});
      dtCOREBITS.Rows.Add(new object[]{66});

    }

	}
}
