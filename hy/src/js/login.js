<script language="javascript">
function checkEnterLogin(e, box)
{
	var key = e.keyCode ? e.keyCode : e.which;
	if (key == 13)
	{
		var button = document.getElementById(box.id.replace(/rndnumber$/, "Login_button"));
		if (button) button.click();
		return false;
	}
	return true;
}
</script>
