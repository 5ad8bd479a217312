namespace SuperMap.IS.WebControls {
}
