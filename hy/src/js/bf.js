document.write("<marquee direction=\"up\" scrollamount=\"1\" height=\"120\" onmouseover=\"this.stop()\" onmouseout=\"this.start()\">");
document.write("欢迎光临本行业网！会员注册后即可免费发布产品、供求、招聘和资讯信息。");
document.write("</marquee>");