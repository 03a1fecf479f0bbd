/*
 * Builds the pillar grid, grouped into cells, on Awake and shows the pillar graphics of one cell
 * at a time.
 */
using UnityEngine;
using System.Collections.Generic;

public class Manager : MonoBehaviour {

	public float PillarHeight = 1f;
	public OPbase PoolPillarGraphic;
	public GameObject PillarPrefab;
	public int GridSize = 2;
	public int CellSize = 3;
	public List<Pillar> ListActiveGraphicPillars = new List<Pillar>();
	public List<Cell> ListCells = new List<Cell>();

	// GridSize by GridSize cells, each of CellSize by CellSize pillars one unit apart.
	void Awake(){

		for (int i = 0; i < GridSize * GridSize; i++) {
			Cell cell = new Cell();
			ListCells.Add(cell);
			for (int j = 0; j < CellSize * CellSize; j++) {
				// Cell i sits at column i % GridSize and row i / GridSize, and pillar j sits the
				// same way inside it, so with the defaults i = 3, j = 4 gives (4, 0, 4).
				Vector3 position = new Vector3(i % GridSize * CellSize + j % CellSize, 0, i / GridSize * CellSize + j / CellSize);
				Pillar pillar = ((GameObject)Instantiate(PillarPrefab, position, Quaternion.identity)).GetComponent<Pillar>();
				pillar.CurrentCell = cell;
				cell.Pillars.Add(pillar);
			}
		}
	}


	/// <summary>
	/// Pillars of the given cell skip the disabling loop, and all of them get EnableGraphic.
	/// </summary>
	public void EnablePillarsGraphic(Cell cell){

		// A copy, as DisableGraphic removes from the list.
		foreach (Pillar pillar in new List<Pillar>(ListActiveGraphicPillars)) {
			if (pillar.CurrentCell != cell) {
				pillar.DisableGraphic();
			}
		}
		foreach (Pillar pillar in cell.Pillars) {
			pillar.EnableGraphic();
		}
	}
}
